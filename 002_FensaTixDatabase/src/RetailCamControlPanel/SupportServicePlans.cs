/*
 * Named support plan for a company on a server, built on BasePlanId.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SupportServicePlans
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public string Name { get; set; }
        public long BasePlanId { get; set; }
    }
}

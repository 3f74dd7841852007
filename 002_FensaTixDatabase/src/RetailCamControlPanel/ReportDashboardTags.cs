/*
 * Holds a company's named dashboard tag and the id of its tag type.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportDashboardTags
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public long ReportDashboardTagTypeId { get; set; }
    }
}

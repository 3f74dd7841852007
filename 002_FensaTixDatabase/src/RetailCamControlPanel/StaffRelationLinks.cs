/*
 * Links a staff employee id to a granularity type and id within a company.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class StaffRelationLinks
    {
        public long Id { get; set; }
        public int GranularityType { get; set; }
        public string GranularityId { get; set; }
        public string StaffEmployeeId { get; set; }
        public long CompanyId { get; set; }
    }
}

/*
 * Holds a dashboard tag with the id and name of its tag type.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportDashboardTagView
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public long ReportDashboardTagTypeId { get; set; }
        public string ReportDashboardTagTypeName { get; set; }
    }
}

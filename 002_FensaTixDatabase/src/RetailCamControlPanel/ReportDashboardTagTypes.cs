/*
 * Holds a company's named tag type for report dashboards.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportDashboardTagTypes
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
    }
}

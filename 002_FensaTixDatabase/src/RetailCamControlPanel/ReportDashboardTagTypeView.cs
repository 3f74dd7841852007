/*
 * Holds a tag type's name and company with a count of its tags.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportDashboardTagTypeView
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public int ReportDashboardTagCount { get; set; }
    }
}

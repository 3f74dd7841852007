/*
 * Describes one navigable page, with its controller and action, its grouping and sorting, the
 * account types that show it by default, and its scheduling and report settings.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Pages
    {
        /// <summary>
        /// Id and PageId are separate integers, so a lookup must use the right one.
        /// </summary>
        public int Id { get; set; }
        public int PageId { get; set; }
        public string ActionName { get; set; }
        public string ControllerName { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
        public string Group { get; set; }
        /// <summary>
        /// The four default flags are independent, so one page can be a default for users, admins,
        /// resellers and companies all at once.
        /// </summary>
        public bool UserDefault { get; set; }
        public bool AdminDefault { get; set; }
        public bool ResellerDefault { get; set; }
        public bool CompanyDefault { get; set; }
        public string ParamString { get; set; }
        /// <summary>
        /// SortOrder orders pages within a group, and GroupSort orders the groups themselves.
        /// </summary>
        public int SortOrder { get; set; }
        public string SubGroup { get; set; }
        public string AccType { get; set; }
        public string DefaultPage { get; set; }
        public int EmailSchedulerStatus { get; set; }
        public string Frequency { get; set; }
        public string ReportType { get; set; }
        public int GroupSort { get; set; }
        public int ReportLevel { get; set; }
        /// <summary>
        /// A deleted page keeps its row with this flag set, so any query that lists pages has to
        /// filter on it.
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool MetaOnly { get; set; }
        public string TelerikModelName { get; set; }
    }
}

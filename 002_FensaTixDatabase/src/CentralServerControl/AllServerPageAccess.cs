/*
 * Describes one page entry per database as get/set properties with no logic. It holds route parts
 * (action and controller names), display text, grouping and sort keys, per-role default flags,
 * report scheduling fields and a delete flag.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AllServerPageAccess
    {
        public Guid RowId { get; set; }
        /// <summary>
        /// DatabaseGuid is a string here rather than a Guid, so no format check happens when it is
        /// set.
        /// </summary>
        public string DatabaseGuid { get; set; }
        public int Id { get; set; }
        public int PageId { get; set; }
        public string ActionName { get; set; }
        public string ControllerName { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
        public string Group { get; set; }
        public bool UserDefault { get; set; }
        public bool AdminDefault { get; set; }
        public bool ResellerDefault { get; set; }
        public bool CompanyDefault { get; set; }
        public string ParamString { get; set; }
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
        /// IsDeleted is only a flag, and this class removes nothing itself.
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool MetaOnly { get; set; }
        public string TelerikModelName { get; set; }
    }
}

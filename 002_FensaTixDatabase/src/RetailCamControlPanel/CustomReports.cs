/*
 * Data record for a saved custom report: name, optional date range, company, folder, creator,
 * privacy, type, template and soft-delete settings. It also has virtual navigation to its creator,
 * folder, branch accesses, subscribers and bookmarks, and the constructor starts the three
 * collections as empty HashSets rather than null.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CustomReports {
        public CustomReports() {
            CustomReportAccesses = new HashSet<CustomReportAccesses>();
            ReportSubscribers = new HashSet<ReportSubscribers>();
            UserBookmarkedReports = new HashSet<UserBookmarkedReports>();
        }

        public long Id {get;set;}
        public string ReportName {get;set;}
        /// <summary>
        /// IsAlwaysLatestDateRange is a separate flag from these nullable dates, so nothing here
        /// stops a fixed range and that flag from both being set.
        /// </summary>
        public DateTime? ReportDateRangeStart {get;set;}
        public DateTime? ReportDateRangeEnd {get;set;}
        public long CompanyId {get;set;}
        public bool IsAlwaysLatestDateRange {get;set;}
        public long? ReportFolderId {get;set;}
        public long CreatorUserId {get;set;}
        public DateTime CreatedDateTime {get;set;}
        public bool IsPrivate {get;set;}
        public int ReportType {get;set;}
        public bool IsDeleted {get;set;}
        public DateTime? ReportDeleteDateTime {get;set;}
        public long DeleteUserId {get;set;}
        public bool IsTemplate {get;set;}
        public int TemplateType {get;set;}
        public int Granularity {get;set;}
        public int TimeInterval {get;set;}
        public string CustomReportGuid {get;set;}
        /// <summary>
        /// The folder appears both as ReportFolderId and as ReportFolderGuid text, and this class
        /// does not keep the two in step.
        /// </summary>
        public string ReportFolderGuid {get;set;}

        public virtual Users CreatorUser {get;set;}
        public virtual ReportFolders ReportFolder {get;set;}
        public virtual ICollection<CustomReportAccesses> CustomReportAccesses {get;set;}
        public virtual ICollection<ReportSubscribers> ReportSubscribers {get;set;}
        public virtual ICollection<UserBookmarkedReports> UserBookmarkedReports {get;set;}
    }
}

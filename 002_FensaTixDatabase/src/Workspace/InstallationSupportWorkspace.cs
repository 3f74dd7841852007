/*
 * Tracks support work for one request: a Guid Id, a RequestId string, a schedule, status, category
 * and party codes, an assignee, and notes for each audience.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class InstallationSupportWorkspace
    {
        public Guid Id { get; set; }
        public string RequestId { get; set; }
        /// <summary>
        /// Not nullable, so an unset schedule reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ScheduleDateTime { get; set; }
        public int Status { get; set; }
        public long AssigneeId { get; set; }
        public string AssigneeName { get; set; }
        public int IssueCategory { get; set; }
        public string Remark { get; set; }
        public string NotesForInstallation { get; set; }
        public string NotesForVerification { get; set; }
        public string NotesForProjectManager { get; set; }
        public string NotesForSales { get; set; }
        public int SupportParty { get; set; }
    }
}

/*
 * Scheduled email for a report, with its user group, company, branch, user, send time, HTML table
 * and JSON parameters. It owns generation logs, send logs and single-recipient entries.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ScheduledEmails
    {
        public ScheduledEmails()
        {
            // All three sets start empty, so a new schedule can collect logs and recipients
            // without null checks.
            GenerateEmailLogs = new HashSet<GenerateEmailLogs>();
            ScheduledSingleMails = new HashSet<ScheduledSingleMails>();
            SendEmailLogs = new HashSet<SendEmailLogs>();
        }

        public long Id { get; set; }
        public long ReportId { get; set; }
        public long UserGroupId { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public long UserId { get; set; }
        public DateTime SendTime { get; set; }
        public DateTime DateChanged { get; set; }
        /// <summary>
        /// An int rather than a bool, so values other than 0 and 1 can be stored.
        /// </summary>
        public int Active { get; set; }
        public string HtmlTable { get; set; }
        public string ParamJson { get; set; }

        public virtual ICollection<GenerateEmailLogs> GenerateEmailLogs { get; set; }
        public virtual ICollection<ScheduledSingleMails> ScheduledSingleMails { get; set; }
        public virtual ICollection<SendEmailLogs> SendEmailLogs { get; set; }
    }
}

/*
 * Log entry for one send attempt of a scheduled email, recording the time, a short status code,
 * error text, the file involved and the time taken. ScheduledEmail is the object form of
 * ScheduledEmailId.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SendEmailLogs
    {
        public long Id { get; set; }
        public DateTime SendStatusDateTime { get; set; }
        public short SendStatus { get; set; }
        public string SendErrorLogs { get; set; }
        public long ScheduledEmailId { get; set; }
        public string FileToObtain { get; set; }
        public long TimeTaken { get; set; }

        public virtual ScheduledEmails ScheduledEmail { get; set; }
    }
}

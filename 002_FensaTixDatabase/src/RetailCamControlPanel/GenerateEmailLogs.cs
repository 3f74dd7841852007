/*
 * Outcome of one generation run for a scheduled email: a status code and its time, an error log,
 * the generated file, the time taken and an optional queue id.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class GenerateEmailLogs
    {
        public long Id { get; set; }
        public DateTime GenerateStatusDateTime { get; set; }
        public short GenerateStatus { get; set; }
        public string GenerateErrorLogs { get; set; }
        public long ScheduledEmailId { get; set; }
        public string GeneratedFile { get; set; }
        public long TimeTaken { get; set; }
        /// <summary>
        /// EmailQueueId is nullable, so a log entry can exist with no queue entry linked.
        /// </summary>
        public long? EmailQueueId { get; set; }

        public virtual ScheduledEmails ScheduledEmail { get; set; }
    }
}

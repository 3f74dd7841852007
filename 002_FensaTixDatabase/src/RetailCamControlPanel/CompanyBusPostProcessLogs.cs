/*
 * Log entry for one processing run for a company, with trigger and processed times, a file URL, a
 * numeric Status and a message.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyBusPostProcessLogs
    {
        public Guid Id { get; set; }
        /// <summary>
        /// ServerGuid is a string, while Id is a Guid.
        /// </summary>
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public DateTime ProcessedDate { get; set; }
        public string FileUrl { get; set; }
        public long Status { get; set; }
        public string Message { get; set; }
        public DateTime TriggerDateTime { get; set; }

        public virtual Companies Company { get; set; }
    }
}

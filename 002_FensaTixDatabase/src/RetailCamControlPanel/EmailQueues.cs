/*
 * Holds one queued email: sender, recipients, content, attachment paths and the time it should go
 * out. RetryCount, SendStatus, SentDateTime and LastEncounteredError keep the delivery
 * bookkeeping.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EmailQueues
    {
        public long Id { get; set; }
        public string Subject { get; set; }
        public string EmailContent { get; set; }
        public string FromEmail { get; set; }
        public string ToEmail { get; set; }
        public string CcEmail { get; set; }
        public string BccEmail { get; set; }
        public DateTime TimeToSend { get; set; }
        public string SenderName { get; set; }
        public string RecipientName { get; set; }
        public long RetryCount { get; set; }
        /// <summary>
        /// Only SentDateTime and CompanyId are nullable, so TimeToSend and RetryCount always hold a
        /// value.
        /// </summary>
        public DateTime? SentDateTime { get; set; }
        public int SendStatus { get; set; }
        public string LastEncounteredError { get; set; }
        public string PathOfAttachments { get; set; }
        public long? CompanyId { get; set; }
    }
}

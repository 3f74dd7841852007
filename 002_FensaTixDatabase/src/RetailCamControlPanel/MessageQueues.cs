/*
 * One outgoing message with sender, recipients, copies, subject, content and attachment path. It
 * is scheduled by TimeToSend and tracked by status, retry count, sent time and the last error.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MessageQueues
    {
        public long Id { get; set; }
        public long? CompanyId { get; set; }
        public string Content { get; set; }
        public string FromSender { get; set; }
        public string ToRecipient { get; set; }
        public string Source { get; set; }
        public DateTime TimeToSend { get; set; }
        public long RetryCount { get; set; }
        /// <summary>
        /// Nullable, unlike TimeToSend, so a row can exist with no sent time.
        /// </summary>
        public DateTime? SentDateTime { get; set; }
        public int SendStatus { get; set; }
        public string LastEncounteredError { get; set; }
        public string PathOfAttachments { get; set; }
        public string Subject { get; set; }
        public string Cc { get; set; }
        public string Bcc { get; set; }
        public string SenderName { get; set; }
        public string RecipientName { get; set; }
        public string Discriminator { get; set; }
    }
}

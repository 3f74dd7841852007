/*
 * Holds a company's announcement text with optional notify and expiry times; either time may be
 * null.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AnnouncementMessages
    {
        public long Id { get; set; }

        public long CompanyId { get; set; }

        public string Message { get; set; }

        public DateTime? NotifyDateTime { get; set; }

        public DateTime? ExpiryDateTime { get; set; }
    }
}

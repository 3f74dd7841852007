/*
 * Tracks one user's copy of a message: an int read status, when it last changed, an optional read
 * source and a device id. UserId is nullable, so a link may have no user.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationUserLinks
    {
        public Guid Id { get; set; }
        public Guid NotificationMessageId { get; set; }
        public long? UserId { get; set; }
        public int ReadStatus { get; set; }
        public DateTime? ReadStatusUpdatedDateTime { get; set; }
        public int? NotificationReadSource { get; set; }
        public string DeviceId { get; set; }

        public virtual NotificationMessages NotificationMessage { get; set; }
        public virtual Users User { get; set; }
    }
}

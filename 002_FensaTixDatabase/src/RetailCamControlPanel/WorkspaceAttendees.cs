/*
 * Records one user's attendance on a booking, with a host flag, a user type code and soft
 * deletion; DeletedDateTime is non-nullable, so it holds a value even when IsDeleted is false.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class WorkspaceAttendees
    {
        public Guid Id { get; set; }
        public long UserId { get; set; }
        public bool IsHost { get; set; }
        public int WorkspaceUserType { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime DeletedDateTime { get; set; }
        public Guid BookingId { get; set; }

        public virtual BookingSchedules Booking { get; set; }
    }
}

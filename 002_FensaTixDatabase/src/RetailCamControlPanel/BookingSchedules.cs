/*
 * Represents one booking of an area at a site and location by a user. Each booking has local and
 * UTC start times, a duration, booking type and status codes, an ESL push flag, a booking id and
 * run ids. It also holds references to the area, the location, the site and its attendees.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BookingSchedules
    {
        /// <summary>
        /// Starts WorkspaceAttendees as an empty HashSet, so attendees can be added without first
        /// checking for null.
        /// </summary>
        public BookingSchedules()
        {
            WorkspaceAttendees = new HashSet<WorkspaceAttendees>();
        }

        public Guid Id { get; set; }

        public long SiteId { get; set; }

        public string BookingTitle { get; set; }

        public DateTime BookingStartDateTime { get; set; }

        public long BookingDuration { get; set; }

        public int BookingTypeEnum { get; set; }

        public long LocationId { get; set; }

        public long AreaId { get; set; }

        public bool IsPushedToEsl { get; set; }

        public long UserId { get; set; }

        public string DagRunIds { get; set; }

        public long BookingId { get; set; }

        public DateTime BookingStartDateTimeUtc { get; set; }

        public int BookingStatus { get; set; }

        public virtual Ffareas Area { get; set; }

        public virtual Locations Location { get; set; }

        public virtual Ffbranches Site { get; set; }

        public virtual ICollection<WorkspaceAttendees> WorkspaceAttendees { get; set; }
    }
}

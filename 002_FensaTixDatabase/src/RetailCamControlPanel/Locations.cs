/*
 * Describes a named, ordered location for a company, with soft deletion and a last-update time,
 * plus the booking schedules and area links that refer to it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Locations
    {
        public Locations()
        {
            // Both collections start empty, so rows can be added to a new location without null
            // checks.
            BookingSchedules = new HashSet<BookingSchedules>();
            LocationAreaLinks = new HashSet<LocationAreaLinks>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public int SequenceNumber { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<BookingSchedules> BookingSchedules { get; set; }
        public virtual ICollection<LocationAreaLinks> LocationAreaLinks { get; set; }
    }
}

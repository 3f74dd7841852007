/*
 * Links a device serial to a bus trip on a given date, keyed by GUID, and holds a reference to
 * that trip.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BusBusTripLink
    {
        public Guid Id { get; set; }
        public string Serial { get; set; }
        public Guid BusTripId { get; set; }
        public DateTime Date { get; set; }

        public virtual BusTrips BusTrip { get; set; }
    }
}

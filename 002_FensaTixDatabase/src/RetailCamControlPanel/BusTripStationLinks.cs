/*
 * Links one trip to one station with scheduled start and end times and a Date; nothing here checks
 * that start precedes end.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusTripStationLinks
    {
        public Guid Id { get; set; }
        public DateTime ScheduledStartTime { get; set; }
        public DateTime ScheduledEndTime { get; set; }
        public Guid BusTripId { get; set; }
        public Guid BusStationId { get; set; }
        public DateTime Date { get; set; }

        public virtual BusStations BusStation { get; set; }
        public virtual BusTrips BusTrip { get; set; }
    }
}

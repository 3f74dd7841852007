/*
 * Flat record joining a company's route, one trip on it, a station and that trip's scheduled
 * times; it has no navigation properties or behaviour.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusStationScheduleRouteView
    {
        public long CompanyId { get; set; }
        public Guid BusRoutesId { get; set; }
        public string RouteName { get; set; }
        public Guid BusTripsId { get; set; }
        public string TripName { get; set; }
        public string TripCode { get; set; }
        public DateTime ScheduledStartTime { get; set; }
        public DateTime ScheduledEndTime { get; set; }
        /// <summary>
        /// Unlike the two times above, the date is nullable, so a row can carry times with no date.
        /// </summary>
        public DateTime? ScheduleDate { get; set; }
        public string BusStationName { get; set; }
        /// <summary>
        /// double, as on BusStations.
        /// </summary>
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}

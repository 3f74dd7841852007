/*
 * Records one ticket sale, tying it by Guid id to a route, trip, station and bus, each id paired
 * by name with a navigation property.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusTicketSalesDatas
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Both TicketSoldDateTime and Date are stored; nothing here derives one from the other.
        /// </summary>
        public DateTime TicketSoldDateTime { get; set; }
        public Guid BusRouteId { get; set; }
        public Guid BusTripId { get; set; }
        public Guid BusStationId { get; set; }
        public Guid BusDetailId { get; set; }
        public DateTime Date { get; set; }

        public virtual BusDetails BusDetail { get; set; }
        public virtual BusRoutes BusRoute { get; set; }
        public virtual BusStations BusStation { get; set; }
        public virtual BusTrips BusTrip { get; set; }
    }
}

/*
 * Records when a bus ticket was sold, together with the Guid identifiers of its route, trip,
 * station and bus detail.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class BusTicketVM
    {
        public DateTime TicketSoldDateTime { get; set; }
        public Guid BusRouteId { get; set; }
        public Guid BusTripId { get; set; }
        public Guid BusStationId { get; set; }
        public Guid BusDetailId { get; set; }
        public DateTime Date { get; set; }
    }
}

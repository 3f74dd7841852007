/*
 * Describes a bus trip on a route, with seven independent day-of-week flags. Any combination can
 * be set, including none, because nothing here checks them against each other.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class BusTripVM
    {
        public string TripName { get; set; }
        public string TripCode { get; set; }
        public Guid BusRouteId { get; set; }
        public bool OperateOnSunday { get; set; }
        public bool OperateOnMonday { get; set; }
        public bool OperateOnTuesday { get; set; }
        public bool OperateOnWednesday { get; set; }
        public bool OperateOnThursday { get; set; }
        public bool OperateOnFriday { get; set; }
        public bool OperateOnSaturday { get; set; }
    }
}

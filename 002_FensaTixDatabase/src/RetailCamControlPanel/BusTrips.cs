/*
 * Defines a coded trip on one route, the weekdays it runs, and the buses, sales and station stops
 * linked to it; the constructor only starts its three collections empty.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusTrips
    {
        public BusTrips()
        {
            BusBusTripLink = new HashSet<BusBusTripLink>();
            BusTicketSalesDatas = new HashSet<BusTicketSalesDatas>();
            BusTripStationLinks = new HashSet<BusTripStationLinks>();
        }

        public Guid Id { get; set; }
        public string TripName { get; set; }
        public string TripCode { get; set; }
        public Guid BusRouteId { get; set; }
        /// <summary>
        /// The seven day flags are independent: a Monday-to-Friday trip has those five true and
        /// OperateOnSaturday and OperateOnSunday false, and with all seven false it runs on no day.
        /// </summary>
        public bool OperateOnSunday { get; set; }
        public bool OperateOnMonday { get; set; }
        public bool OperateOnTuesday { get; set; }
        public bool OperateOnWednesday { get; set; }
        public bool OperateOnThursday { get; set; }
        public bool OperateOnFriday { get; set; }
        public bool OperateOnSaturday { get; set; }

        public virtual BusRoutes BusRoute { get; set; }
        public virtual ICollection<BusBusTripLink> BusBusTripLink { get; set; }
        public virtual ICollection<BusTicketSalesDatas> BusTicketSalesDatas { get; set; }
        public virtual ICollection<BusTripStationLinks> BusTripStationLinks { get; set; }
    }
}

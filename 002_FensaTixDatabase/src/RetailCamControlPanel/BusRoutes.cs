/*
 * Describes a named, coded route owned by one company, with the trips run on it and the sales made
 * on it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusRoutes
    {
        public BusRoutes()
        {
            // Both collections start empty rather than null, while Company stays null until
            // assigned.
            BusTicketSalesDatas = new HashSet<BusTicketSalesDatas>();
            BusTrips = new HashSet<BusTrips>();
        }

        public Guid Id { get; set; }
        public string RouteName { get; set; }
        public long CompanyId { get; set; }
        public string RouteCode { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<BusTicketSalesDatas> BusTicketSalesDatas { get; set; }
        public virtual ICollection<BusTrips> BusTrips { get; set; }
    }
}

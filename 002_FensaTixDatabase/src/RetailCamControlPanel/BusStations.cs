/*
 * Stores a company's coded station with its coordinates, and collects the sales made there and the
 * links that place it on trips.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusStations
    {
        public BusStations()
        {
            // BusTicketSalesDatas does not override Equals, so this set compares by reference: two
            // sale objects with the same Id are both kept.
            BusTicketSalesDatas = new HashSet<BusTicketSalesDatas>();
            BusTripStationLinks = new HashSet<BusTripStationLinks>();
        }

        public Guid Id { get; set; }
        public string BusStationName { get; set; }
        public long CompanyId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string StationCode { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<BusTicketSalesDatas> BusTicketSalesDatas { get; set; }
        public virtual ICollection<BusTripStationLinks> BusTripStationLinks { get; set; }
    }
}

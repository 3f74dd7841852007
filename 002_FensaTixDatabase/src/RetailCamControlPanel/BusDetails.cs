/*
 * Holds one bus's registration, serial and site id, plus the ticket sales recorded against it; the
 * constructor is its only logic.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusDetails
    {
        public BusDetails()
        {
            // Starting with an empty set lets callers add sales without a null check.
            BusTicketSalesDatas = new HashSet<BusTicketSalesDatas>();
        }

        public Guid Id { get; set; }
        public string VehicleRegistration { get; set; }
        public string Serial { get; set; }
        public long SiteId { get; set; }

        public virtual ICollection<BusTicketSalesDatas> BusTicketSalesDatas { get; set; }
    }
}

/*
 * Daily figures for one zone (outside traffic, average dwell time, new and returning customers),
 * linked to Ffzones through ZoneId.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfzoneDailies
    {
        public long Id { get; set; }
        public long ZoneId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int OutsideTraffic { get; set; }
        public double AverageDwellTime { get; set; }
        public int NewCustomer { get; set; }
        public int ReturningCustomer { get; set; }

        public virtual Ffzones Zone { get; set; }
    }
}

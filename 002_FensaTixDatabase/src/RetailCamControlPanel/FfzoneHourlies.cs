/*
 * Hourly figures for one zone (outside traffic, zone count and heat-map count), linked to Ffzones
 * through ZoneId.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfzoneHourlies
    {
        public long Id { get; set; }
        public long ZoneId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int OutsideTraffic { get; set; }
        public int ZoneCounting { get; set; }
        public int HeatMapCounting { get; set; }

        public virtual Ffzones Zone { get; set; }
    }
}

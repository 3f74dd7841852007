/*
 * Stores one people-count row per device serial and date, with the counting method, refresh rate,
 * counter count and three integer timestamps.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class JetsonCountingHourlies
    {
        public long Id { get; set; }
        public string JetsonSerial { get; set; }
        public DateTime Date { get; set; }
        public string CalculateMethod { get; set; }
        public int LiveCountRefreshRate { get; set; }
        public int CountersCount { get; set; }
        /// <summary>
        /// Held as an int, so its value cannot exceed 2,147,483,647.
        /// </summary>
        public int UnixTimestamp { get; set; }
        public int LocalTimestamp { get; set; }
        public int UpdateTimestamp { get; set; }
        public int PeopleCount { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}

/*
 * Lists one country's public holiday by name and date.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PublicHolidays
    {
        public long Id { get; set; }
        public string Country { get; set; }
        public string CountryAbbr { get; set; }
        public string PublicHolidayName { get; set; }
        public DateTime DateTime { get; set; }
    }
}

/*
 * Holds the same country, holiday name and date columns as PublicHolidays but has no Id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PublicHolidaysBackup
    {
        public string Country { get; set; }
        public string CountryAbbr { get; set; }
        public string PublicHolidayName { get; set; }
        public DateTime DateTime { get; set; }
    }
}

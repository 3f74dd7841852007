/*
 * Lists a public holiday for one state of a country, by name and date.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PublicHolidaysByStates
    {
        public long Id { get; set; }
        public string Country { get; set; }
        public string CountryAbbr { get; set; }
        public string State { get; set; }
        public string PublicHolidayName { get; set; }
        public DateTime DateTime { get; set; }
    }
}

/*
 * Holds the same state holiday columns as PublicHolidaysByStates but has no Id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PublicHolidaysByStatesBackup
    {
        public string Country { get; set; }
        public string CountryAbbr { get; set; }
        public string State { get; set; }
        public string PublicHolidayName { get; set; }
        public DateTime DateTime { get; set; }
    }
}

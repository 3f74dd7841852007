/*
 * Carries one branch's daily footfall values for a server and a timestamp, with no logic beyond
 * its settable properties.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class AllServerSiteDailyFootfallDataLast14dViewVM
    {
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public long Pfc01 { get; set; }
        public long Pfc02 { get; set; }
    }
}

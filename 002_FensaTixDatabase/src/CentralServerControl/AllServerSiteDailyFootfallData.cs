/*
 * Stores a row keyed by Id with a server string, a branch, an optional timestamp and two optional
 * int values, Pfc01 and Pfc02; null marks a value that is absent.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AllServerSiteDailyFootfallData
    {
        public long Id { get; set; }
        public DateTime? ValueDateTime { get; set; }
        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public int? Pfc01 { get; set; }
        public int? Pfc02 { get; set; }
    }
}

/*
 * Lists one keyword to search for in a location, with a domain keyword, an IsEnabled switch and
 * the time of the last call.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class KeywordSeoworkspace
    {
        public long Id { get; set; }
        public string SearchKeyword { get; set; }
        public string LocationName { get; set; }
        public bool IsEnabled { get; set; }
        public string DomainKeyword { get; set; }
        public int? LocationCode { get; set; }
        public DateTime? LastApicallDateTime { get; set; }
    }
}

/*
 * Plain data record for one incident, with a Guid key, integer type codes, free text and an
 * optional creation time.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class Incident
    {
        public Guid Id { get; set; }
        public int IncidentType { get; set; }
        public DateTime? CreatedUtcDateTime { get; set; }
        public string Detail { get; set; }
        public string Version { get; set; }
        public string CreateUid { get; set; }
        public int CreateUidType { get; set; }
    }
}

/*
 * Plain data record of settable properties for one helpdesk entry, with numeric codes, free-text
 * remarks and an update stamp.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class Helpdesk
    {
        public Int64 Id { get; set; }
        public Int64? HelpdeskIncidentType { get; set; }
        public string IncidentId { get; set; }
        public Int64? Status { get; set; }
        public Int64? Diagnostics { get; set; }
        public string DiagnosticsRemarks { get; set; }
        public Int64? UpdatedBy { get; set; }
        /// <summary>
        /// Non-nullable, so it holds DateTime.MinValue until set.
        /// </summary>
        public DateTime LastUpdatedUtcDateTime { get; set; }
        public Int64? EntityType { get; set; }
        public string EntityTypeId { get; set; }
    }
}

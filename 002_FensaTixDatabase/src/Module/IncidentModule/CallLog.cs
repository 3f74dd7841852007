/*
 * Holds one call log entry as settable properties only. CreatedUtcDateTime may be null, while
 * CallCentreId is a non-nullable long and reads 0 until set.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class CallLog
    {
        public long Id { get; set; }
        public DateTime? CreatedUtcDateTime { get; set; }
        public int CallType { get; set; }
        public string Status { get; set; }
        public string Detail { get; set; }
        public long CallCentreId { get; set; }
        public string Message { get; set; }
    }
}

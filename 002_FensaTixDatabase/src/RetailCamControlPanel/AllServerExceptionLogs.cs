/*
 * Holds one record of an exception type raised by a named method on a server, with its first and
 * last occurrence times and an error count.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerExceptionLogs
    {
        public long Id { get; set; }
        public Guid ServerGuid { get; set; }
        public string Method { get; set; }
        public string ExceptionType { get; set; }
        public DateTime OccuredDateTime { get; set; }
        public DateTime LastOccuredDateTime { get; set; }
        public int ErrorCount { get; set; }
    }
}

/*
 * Records an exception's error code, method, type, details text and the time in OccuredDateTime.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ExceptionLogs
    {
        public long Id { get; set; }
        public string ErrorCode { get; set; }
        public string Method { get; set; }
        public string ExceptionDetails { get; set; }
        public DateTime OccuredDateTime { get; set; }
        public string ExceptionType { get; set; }
    }
}

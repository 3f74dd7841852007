/*
 * One recorded exception, holding error code, method, details text, exception type name and the
 * time it occurred.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class ExceptionLogs
{
    public long Id { get; set; }

    public string ErrorCode { get; set; }

    public string Method { get; set; }

    public string ExceptionDetails { get; set; }

    public DateTime OccuredDateTime { get; set; }

    public string ExceptionType { get; set; }
}

/*
 * Base exception that pairs a message with a numeric ErrorCode, which stays settable after
 * construction.
 */
using System;

namespace FensaTix.IxviTo
{
    public class IxviTo : Exception
    {
        public int ErrorCode { get; set; }

        public IxviTo(string exceptionMessage, int errorCode) : base(exceptionMessage)
        {
            ErrorCode = errorCode;
        }
    }
}

/*
 * Signals that a JSON string exceeded the maximum int length, using error code 50014.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class JsonStringExceededMaxLengthException : IxviTo
    {
        public JsonStringExceededMaxLengthException() : base("Json string has exceeded max int length!", 50014)
        { }
    }
}

/*
 * Signals a response that carried no content, using error code 50027.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class NullResponseContentException : IxviTo
    {
        public NullResponseContentException() : base("Response has no content.", 50027)
        {
        }
    }
}

/*
 * Signals that a payload was empty, using error code 50025.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class EmptyPayloadException : IxviTo
    {
        public EmptyPayloadException() : base("Payload is Empty", 50025)
        { }
    }
}

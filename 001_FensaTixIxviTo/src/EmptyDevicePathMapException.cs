/*
 * Signals a failure to retrieve a device path map, using error code 50020.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class EmptyDevicePathMapException : IxviTo
    {
        public EmptyDevicePathMapException() : base("Fail to Retrieve Pathmap", 50020)
        { }
    }
}

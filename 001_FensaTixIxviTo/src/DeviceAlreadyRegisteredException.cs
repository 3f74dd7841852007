/*
 * Reports an attempt to register a device that is already registered, using code 50024.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class DeviceAlreadyRegisteredException : IxviTo
    {
        public DeviceAlreadyRegisteredException() : base("Device Already Registered", 50024)
        { }
    }
}

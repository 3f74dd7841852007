/*
 * Reports that a device's current production stage is invalid and tells the user to restart from
 * the first stage, using code 50010.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidProductionStageException : IxviTo
    {
        public InvalidProductionStageException() : base("Current production stage of this device is invalid. Please start production of device from the first stage.", 50010)
        { }
    }
}

/*
 * Reports that a component serial is already consumed or assembled, with both constructors using
 * error code 50019.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class ConsumedComponentException : IxviTo
    {
        public ConsumedComponentException() : base("This component has been assembled.", 50019)
        {
        }

        /// <summary>
        /// Names both serials so the message shows which device currently holds the component.
        /// </summary>
        public ConsumedComponentException(string componentSerial, string deviceSerial) : base(string.Format("This component, {0} has been consumed by {1}. Please remove it from the previous consumed device if you want to consume this component serial for this device serial.", componentSerial, deviceSerial), 50019)
        {
        }
    }
}

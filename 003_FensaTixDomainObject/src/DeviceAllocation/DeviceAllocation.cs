/*
 * Records when a device allocation happened and its state object; the nested enum names the Init,
 * Allocated, Deallocated and Reallocated statuses.
 */
using System;

namespace FensaTix.DomainObject.DeviceAllocation
{
    public class DeviceAllocation
    {
        public enum DeviceAllocationStatus
        {
            Init,
            Allocated,
            Deallocated,
            Reallocated
        }

        public DeviceAllocationState deviceAllocationState { get; set; }
        public DateTime DeviceAllocationDateTime { get; set; }

        public DeviceAllocation()
        {
        }
    }
}

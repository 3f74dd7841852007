/*
 * Empty state type referenced by DeviceAllocation's deviceAllocationState property.
 */
namespace FensaTix.DomainObject.DeviceAllocation
{
    public class DeviceAllocationState
    {
        public DeviceAllocationState()
        {
        }
    }
}

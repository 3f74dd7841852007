/*
 * A device at the edge that also carries a public IP, taken from the view model or set by
 * subclasses from camera records.
 */
namespace FensaTix.DomainObject.Device
{
    using Utility;

    public class EdgeDevice : Device
    {
        protected string PublicIP { get; set; }

        public EdgeDevice(ViewModel.DeviceVM deviceVM)
            : base(deviceVM)
        {
            PublicIP = deviceVM.PublicIP;
        }

        public EdgeDevice(string serial)
        {
            Serial = serial;
        }

        internal EdgeDevice()
        {
        }
    }
}

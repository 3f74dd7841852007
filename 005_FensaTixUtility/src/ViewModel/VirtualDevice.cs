/*
 * Links a physical chipset serial to a virtual chipset serial.
 */
namespace FensaTix.Utility.ViewModel
{
    public class VirtualDevice
    {
        public string PhysicalChipsetSerial { get; set; }
        public string VirtualChipsetSerial { get; set; }
    }
}

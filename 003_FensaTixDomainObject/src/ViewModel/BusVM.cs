/*
 * Extends SiteVM with a vehicle registration and a device serial.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class BusVM : SiteVM
    {
        public string VehicleRegistration { get; set; }
        public string Serial { get; set; }
    }
}

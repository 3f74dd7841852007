/*
 * Provides an empty commission result base class and a FfcMiniCommissionResultVM subtype that adds
 * serial, firmware version, radio frequency and component ID.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class CommissionResultVM
    {
        public CommissionResultVM() { }
    }
    public class FfcMiniCommissionResultVM : CommissionResultVM
    {
        public string serial { get; set; }
        public string firmwareVersion { get; set; }
        public int radioFrequency { get; set; }
        public string componentID { get; set; }
    }
}

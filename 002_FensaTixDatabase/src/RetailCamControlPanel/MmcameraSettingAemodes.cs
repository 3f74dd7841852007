/*
 * Pairs an Aemode value string with its display text under a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmcameraSettingAemodes
    {
        public long Id { get; set; }
        public string AemodeValue { get; set; }
        public string AemodeText { get; set; }
    }
}

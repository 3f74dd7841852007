/*
 * Pairs an Iso value string with its display text under a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmcameraSettingIsoes
    {
        public long Id { get; set; }
        public string Isovalue { get; set; }
        public string Isotext { get; set; }
    }
}

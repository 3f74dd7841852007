/*
 * Pairs an Av value string with its display text under a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmcameraSettingAvs
    {
        public long Id { get; set; }
        public string Avvalue { get; set; }
        public string Avtext { get; set; }
    }
}

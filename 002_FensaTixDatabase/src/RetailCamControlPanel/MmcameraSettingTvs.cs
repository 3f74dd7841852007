/*
 * Pairs a Tv value string with its display text under a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmcameraSettingTvs
    {
        public long Id { get; set; }
        public string Tvvalue { get; set; }
        public string Tvtext { get; set; }
    }
}

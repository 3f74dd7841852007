/*
 * Per-serial counts held as nullable ints, so a missing count reads null instead of zero.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffcountercamerahcscount
    {
        public string Serial { get; set; }
        public int? RebootCount { get; set; }
        public int? CameraNotDetectedCount { get; set; }
        public int? WifiDongleNotDetectedCount { get; set; }
    }
}

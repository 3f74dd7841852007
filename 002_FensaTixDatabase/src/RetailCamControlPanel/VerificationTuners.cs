/*
 * Lists tuner names, one per row, each with a numeric id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class VerificationTuners
    {
        public long Id { get; set; }
        public string TunerName { get; set; }
    }
}

/*
 * Lists reviewer names, one per row, each with a numeric id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class VerificationReviewers
    {
        public long Id { get; set; }
        public string ReviewerName { get; set; }
    }
}

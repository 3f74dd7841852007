/*
 * Join row linking one area Sankey to one profile detail, carrying both id values and both object
 * references, with no Id of its own.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaSankeyFfareaProfileDetails
    {
        public long FfareaSankeyId { get; set; }
        public long FfareaProfileDetailId { get; set; }

        public virtual FfareaProfileDetails FfareaProfileDetail { get; set; }
        public virtual FfareaSankeys FfareaSankey { get; set; }
    }
}

/*
 * A named category inside an area profile that refers up to its FfareaProfiles object and out to
 * Sankey join rows; the constructor starts that join collection as an empty set rather than null.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaProfileDetails
    {
        public FfareaProfileDetails()
        {
            FfareaSankeyFfareaProfileDetails = new HashSet<FfareaSankeyFfareaProfileDetails>();
        }

        public long Id { get; set; }
        public string CategoryName { get; set; }
        public long AreaProfileId { get; set; }

        public virtual FfareaProfiles AreaProfile { get; set; }
        public virtual ICollection<FfareaSankeyFfareaProfileDetails> FfareaSankeyFfareaProfileDetails { get; set; }
    }
}

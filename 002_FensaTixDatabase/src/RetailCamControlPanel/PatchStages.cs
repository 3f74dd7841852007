/*
 * Records one stage of a patch rollout, with a call limit, a running call count, its creator and a
 * flag for generating a JSON file.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PatchStages
    {
        public long Id { get; set; }
        public long PatchId { get; set; }
        public string PatchName { get; set; }
        public string Stage { get; set; }
        public int MaxApicall { get; set; }
        public int CurrentApicalled { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string CreatedBy { get; set; }
        public bool IsJsonfileGenerate { get; set; }

        /// <summary>
        /// The auto-property setter does not change PatchId, so set both when attaching a different
        /// patch.
        /// </summary>
        public virtual SoftPatches Patch { get; set; }
    }
}

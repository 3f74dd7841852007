/*
 * Records a MacCount for one Date between a source area and a destination area, and links to
 * profile details through join rows; a new instance starts with an empty join set.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaSankeys
    {
        public FfareaSankeys()
        {
            FfareaSankeyFfareaProfileDetails = new HashSet<FfareaSankeyFfareaProfileDetails>();
        }

        public long Id { get; set; }
        /// <summary>
        /// Both ends point at Ffareas, which lists these rows back in FfareaSankeysFromArea and
        /// FfareaSankeysToArea.
        /// </summary>
        public long FromAreaId { get; set; }
        public long ToAreaId { get; set; }
        public DateTime Date { get; set; }
        public int MacCount { get; set; }

        public virtual Ffareas FromArea { get; set; }
        public virtual Ffareas ToArea { get; set; }
        public virtual ICollection<FfareaSankeyFfareaProfileDetails> FfareaSankeyFfareaProfileDetails { get; set; }
    }
}

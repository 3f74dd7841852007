/*
 * A named, dated profile for one branch that owns its detail categories; a new instance starts
 * with an empty detail set, and the Branch reference and BranchId are separate members not synced
 * here.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaProfiles
    {
        public FfareaProfiles()
        {
            FfareaProfileDetails = new HashSet<FfareaProfileDetails>();
        }

        public long Id { get; set; }
        public DateTime Date { get; set; }
        public long BranchId { get; set; }
        public string Comment { get; set; }
        public string Name { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual ICollection<FfareaProfileDetails> FfareaProfileDetails { get; set; }
    }
}

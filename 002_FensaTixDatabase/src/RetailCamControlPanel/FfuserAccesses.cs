/*
 * Join row that grants one user access to one branch, holding both foreign keys and their
 * navigations.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfuserAccesses
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public long BranchId { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual Users User { get; set; }
    }
}

/*
 * Text note for one branch with its creation time and an OdooId. Branch is the object form of
 * BranchId.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteNotesForCustomers
    {
        public long Id { get; set; }
        public long BranchId { get; set; }
        public string NoteContent { get; set; }
        public long OdooId { get; set; }
        public DateTime CreateDateTime { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}

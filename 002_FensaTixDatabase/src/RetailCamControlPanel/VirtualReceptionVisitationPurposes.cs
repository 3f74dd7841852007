/*
 * Defines a branch's visitation purpose with a guest check-in flag, along with the roles that link
 * users to it.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class VirtualReceptionVisitationPurposes
    {
        /// <summary>
        /// Starts the role collection empty so roles can be added straight away.
        /// </summary>
        public VirtualReceptionVisitationPurposes()
        {
            VirtualReceptionRoles = new HashSet<VirtualReceptionRoles>();
        }

        public long Id { get; set; }
        public long BranchId { get; set; }
        public string VisitationPurpose { get; set; }
        public bool GuestCheckIn { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual ICollection<VirtualReceptionRoles> VirtualReceptionRoles { get; set; }
    }
}

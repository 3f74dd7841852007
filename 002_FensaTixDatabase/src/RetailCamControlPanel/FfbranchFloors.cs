/*
 * One floor of a branch with its layout, display ratio and sort order, owning the camera zones and
 * zones placed on it; a new floor starts with empty sets for both.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchFloors
    {
        public FfbranchFloors()
        {
            FfcameraZones = new HashSet<FfcameraZones>();
            Ffzones = new HashSet<Ffzones>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Abbreviation { get; set; }
        public string LayoutUrl { get; set; }
        public double Ratio { get; set; }
        /// <summary>
        /// Sort position among floors; this class does not check it for uniqueness.
        /// </summary>
        public int Order { get; set; }
        public long BranchId { get; set; }
        public string SiteFloorPlanName { get; set; }
        /// <summary>
        /// Stored beside BranchId; nothing here checks that it matches the branch's own CompanyId.
        /// </summary>
        public long CompanyId { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual ICollection<FfcameraZones> FfcameraZones { get; set; }
        public virtual ICollection<Ffzones> Ffzones { get; set; }
    }
}

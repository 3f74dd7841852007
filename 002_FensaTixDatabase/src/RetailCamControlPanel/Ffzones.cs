/*
 * A zone within a branch, optionally placed on a branch floor, with a soft-delete flag, a floor
 * number, an entrance flag and an X/Y position. It owns cameras and the hourly and daily zone
 * figures. It appears in Sankey rows through two collections, once as zone A and once as zone B.
 */
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffzones
    {
        /// <summary>
        /// All collections start empty, so a new zone can take children without null checks.
        /// </summary>
        public Ffzones()
        {
            Ffcameras = new HashSet<Ffcameras>();
            FfzoneDailies = new HashSet<FfzoneDailies>();
            FfzoneHourlies = new HashSet<FfzoneHourlies>();
            // Two Sankey collections are needed because each Sankey row refers to two zones: a row
            // lands in the first set of its A zone and the second set of its B zone.
            FfzoneSankeyDailiesZoneIdANavigation = new HashSet<FfzoneSankeyDailies>();
            FfzoneSankeyDailiesZoneIdBNavigation = new HashSet<FfzoneSankeyDailies>();
        }

        public long Id { get; set; }
        public long BranchId { get; set; }
        public string Name { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The int Floor and the nullable BranchFloorId sit side by side, and a null BranchFloorId
        /// leaves BranchFloor null.
        /// </summary>
        public int Floor { get; set; }
        public bool IsEntrance { get; set; }
        public long? BranchFloorId { get; set; }
        public double Xaxis { get; set; }
        public double Yaxis { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual FfbranchFloors BranchFloor { get; set; }
        public virtual ICollection<Ffcameras> Ffcameras { get; set; }
        public virtual ICollection<FfzoneDailies> FfzoneDailies { get; set; }
        public virtual ICollection<FfzoneHourlies> FfzoneHourlies { get; set; }
        public virtual ICollection<FfzoneSankeyDailies> FfzoneSankeyDailiesZoneIdANavigation { get; set; }
        public virtual ICollection<FfzoneSankeyDailies> FfzoneSankeyDailiesZoneIdBNavigation { get; set; }
    }
}

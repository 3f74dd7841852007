/*
 * A named corridor in a branch that carries an IsDeleted flag but no delete logic. It owns a
 * collection of corridor-camera links that the constructor starts empty.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffcorridors
    {
        public Ffcorridors()
        {
            FfcorridorFfcameras = new HashSet<FfcorridorFfcameras>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsDeleted { get; set; }
        public long BranchId { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual ICollection<FfcorridorFfcameras> FfcorridorFfcameras { get; set; }
    }
}

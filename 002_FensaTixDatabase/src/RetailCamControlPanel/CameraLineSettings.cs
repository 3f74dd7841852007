/*
 * Numbered, named line on one camera, with the area configuration settings that refer to it.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CameraLineSettings
    {
        public CameraLineSettings()
        {
            AreaConfigurationSettings = new HashSet<AreaConfigurationSettings>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public int LineNumber { get; set; }
        /// <summary>
        /// Setting IsDeleted changes only this flag; the row and its AreaConfigurationSettings are
        /// left as they are.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long CameraId { get; set; }
        public int RoiId { get; set; }

        public virtual Ffcameras Camera { get; set; }
        public virtual ICollection<AreaConfigurationSettings> AreaConfigurationSettings { get; set; }
    }
}

/*
 * Soft patch release with its version, file location and name, MD5 text, release date, build
 * numbers, and reboot and match flags. It owns its PatchStages.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SoftPatches
    {
        public SoftPatches()
        {
            // Starts empty, so stages can be added to a new patch directly.
            PatchStages = new HashSet<PatchStages>();
        }

        public long Id { get; set; }
        public string PatchVersion { get; set; }
        public string FileLocation { get; set; }
        public string FileName { get; set; }
        public string Md5 { get; set; }
        public DateTime ReleaseDate { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
        public string Password { get; set; }
        public int BuiltNumber { get; set; }
        public int CameraVersionBuiltNumber { get; set; }
        public bool IsReboot { get; set; }
        /// <summary>
        /// A stored flag. Nothing here compares Md5 against the file.
        /// </summary>
        public bool IsMd5match { get; set; }

        public virtual ICollection<PatchStages> PatchStages { get; set; }
    }
}

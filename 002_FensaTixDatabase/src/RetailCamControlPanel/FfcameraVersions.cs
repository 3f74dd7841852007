/*
 * Describes one firmware release file with its version text, location, checksum, release date and
 * flags, and owns a collection of FirmwareStages.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraVersions
    {
        public FfcameraVersions()
        {
            // Starts the collection as an empty HashSet so stages can be added at once without a
            // null check. The public setter can still replace it, including with null.
            FirmwareStages = new HashSet<FirmwareStages>();
        }

        public long Id { get; set; }
        public string Version { get; set; }
        public string FileLocation { get; set; }
        public string FileName { get; set; }
        public string Md5 { get; set; }
        public DateTime ReleaseDate { get; set; }
        public bool Active { get; set; }
        public bool Downgrade { get; set; }
        public string Description { get; set; }
        public string Password { get; set; }
        public string CameraType { get; set; }
        public string BaseVersion { get; set; }
        public int BuiltNumber { get; set; }
        public bool IsBetaRelease { get; set; }
        public bool IsReboot { get; set; }
        public bool IsMd5oldMethod { get; set; }
        public bool IsMd5match { get; set; }

        public virtual ICollection<FirmwareStages> FirmwareStages { get; set; }
    }
}

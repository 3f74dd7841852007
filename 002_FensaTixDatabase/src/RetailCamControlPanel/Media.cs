/*
 * Describes one uploaded media file by path, name, type and subtype, with duration and size held
 * as floats.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Media
    {
        public long Id { get; set; }
        public float Duration { get; set; }
        public string FilePath { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public float Size { get; set; }
        public DateTime UploadTime { get; set; }
    }
}

/*
 * Tracks an uploaded file's name and upload time, with a flag showing whether it has been
 * converted.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class VideoConversions
    {
        public long Id { get; set; }
        public DateTime UploadedDateTime { get; set; }
        public string FileName { get; set; }
        public bool Converted { get; set; }
    }
}

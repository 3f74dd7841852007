/*
 * Describes one uploaded zip with its name, checksum, upload time, update type, SQL text and
 * change log. IsReady is a string, not a bool.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfccpupdateZipdetails
    {
        public long Id { get; set; }
        public string FileName { get; set; }
        public string Md5 { get; set; }
        public DateTime UploadedDateTime { get; set; }
        public string UpdateType { get; set; }
        public string Sql { get; set; }
        public string IsReady { get; set; }
        public string ChangeLog { get; set; }
    }
}

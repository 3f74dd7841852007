/*
 * Describes one uploaded file: its name, Md5 text, optional upload time, update type, Sql text,
 * ready flag and change log.
 */
using System;

namespace FensaTix.Database.ResellerPortal
{
    public class UpdateZipdetails
    {
        public long Id { get; set; }
        public string FileName { get; set; }
        public string Md5 { get; set; }
        public DateTime? UploadedDateTime { get; set; }
        public string UpdateType { get; set; }
        public string Sql { get; set; }
        public byte IsReady { get; set; }
        public string ChangeLog { get; set; }
    }
}

/*
 * Holds one app release record as plain settable properties with no logic: archive name, revision,
 * UpdateArchiveMd5 text, SQL and stored-procedure script text, change log and flags.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class AppVersions
    {
        public long Id { get; set; }
        public Guid AppId { get; set; }
        public string ZipFileName { get; set; }
        public long AppRevision { get; set; }
        public string UpdateArchiveMd5 { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool HasDbchanges { get; set; }
        public string Sqlchanges { get; set; }
        public string StoreProcScript { get; set; }
        public string ChangeLog { get; set; }
        /// <summary>
        /// IsReleased is a long, not a bool, so values other than 0 and 1 fit.
        /// </summary>
        public long IsReleased { get; set; }
        public long Platform { get; set; }
        public string Username { get; set; }
        public string Type { get; set; }
        public bool SyncToClientServer { get; set; }
    }
}

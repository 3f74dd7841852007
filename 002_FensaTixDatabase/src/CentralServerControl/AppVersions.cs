/*
 * Records one packaged release of an app, with its archive name and MD5, revision number, optional
 * SQL and stored-procedure scripts, change log, release state, platform, username and display
 * name. AppId links it to an app by id.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AppVersions
    {
        public long Id { get; set; }
        public Guid AppId { get; set; }
        public string ZipFileName { get; set; }
        public long AppRevision { get; set; }
        public string UpdateArchiveMd5 { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool HasDbChanges { get; set; }
        public string Sqlchanges { get; set; }
        public string StoreProcScript { get; set; }
        public string ChangeLog { get; set; }
        /// <summary>
        /// IsReleased is a long rather than a bool, so it can hold more than two states.
        /// </summary>
        public long IsReleased { get; set; }
        public long Platform { get; set; }
        public string Username { get; set; }
        public string Type { get; set; }
        public bool SyncToClientServer { get; set; }
        public string DisplayName { get; set; }
    }
}

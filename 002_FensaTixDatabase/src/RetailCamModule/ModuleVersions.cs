/*
 * Holds one module release record with the same field set as AppVersions, using ModuleId and
 * ModuleRevision in place of AppId and AppRevision, adding Md5match and dropping Username and
 * SyncToClientServer.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class ModuleVersions
    {
        public long Id { get; set; }
        public Guid ModuleId { get; set; }
        public string ZipFileName { get; set; }
        public long ModuleRevision { get; set; }
        public string UpdateArchiveMd5 { get; set; }
        public DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// Cased HasDbChanges here but HasDbchanges in AppVersions.
        /// </summary>
        public bool HasDbChanges { get; set; }
        public string Sqlchanges { get; set; }
        public string StoreProcScript { get; set; }
        public string ChangeLog { get; set; }
        public long IsReleased { get; set; }
        public long Platform { get; set; }
        public string Type { get; set; }
        public bool Md5match { get; set; }
    }
}

/*
 * Logs one module update attempt: its outcome, the version numbers before and after, the Dbscript
 * and StoreProcScript text, a stuck flag with its revision, an IsUpdatedToCentralServer flag, and
 * created and updated times.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class ModuleUpdateHistories
    {
        public Guid RowId { get; set; }
        public Guid ModuleGuid { get; set; }
        public Guid ModuleId { get; set; }
        public bool UpdateSuccess { get; set; }
        public long BeforeUpdateVersion { get; set; }
        public long AfterUpdateVersion { get; set; }
        public string Dbscript { get; set; }
        public string StoreProcScript { get; set; }
        public bool IsSqlupdateStuck { get; set; }
        /// <summary>
        /// A plain long, so an entry that was never stuck still carries a number, 0 unless set.
        /// </summary>
        public long DbupdateStuckRevision { get; set; }
        public long StoreProcRevision { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsUpdatedToCentralServer { get; set; }
        public DateTime UpdatedDateTime { get; set; }
    }
}

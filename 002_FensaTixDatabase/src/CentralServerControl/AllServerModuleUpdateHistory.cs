/*
 * Holds one record of a module update on a server as plain settable properties. It carries
 * identifying Guids, a success flag, version numbers from before and after the update, the script
 * texts, stuck-state fields and two creation times.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AllServerModuleUpdateHistory
    {
        public Guid RowId { get; set; }
        public Guid DatabaseGuid { get; set; }
        public Guid ModuleGuid { get; set; }
        public Guid ModuleId { get; set; }
        public bool UpdateSuccess { get; set; }
        /// <summary>
        /// BeforeUpdateVersion and AfterUpdateVersion are independent longs, and nothing here
        /// requires the after value to exceed the before value.
        /// </summary>
        public long BeforeUpdateVersion { get; set; }
        public long AfterUpdateVersion { get; set; }
        public string Dbscript { get; set; }
        public string StoreProcScript { get; set; }
        public bool IsSqlupdateStuck { get; set; }
        public long DbupdateStuckRevision { get; set; }
        public long StoreProcRevision { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime CreatedDateTimeOnClientServer { get; set; }
    }
}

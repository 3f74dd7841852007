/*
 * Holds one script record for a module at a target version. It has two script text fields, an
 * IsDeleted flag kept on the row, and a creation time.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class StoreProcScripts
    {
        public long Id { get; set; }
        public Guid ModuleId { get; set; }
        public long TargetVersion { get; set; }
        public string StoreProcScript { get; set; }
        public string ProcessStoreProcScript { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}

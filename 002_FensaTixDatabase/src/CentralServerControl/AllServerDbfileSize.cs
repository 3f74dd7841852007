/*
 * Records one database's data and log file sizes in megabytes, the log space used, and when these
 * were last updated; DatabaseGuid is stored as text.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public class AllServerDbfileSize
    {
        public Guid RowId { get; set; }
        public string DatabaseGuid { get; set; }
        public string DatabaseName { get; set; }
        public double DataFileMb { get; set; }
        public double LogFileMb { get; set; }
        public double LogFileSpaceUsedMb { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}

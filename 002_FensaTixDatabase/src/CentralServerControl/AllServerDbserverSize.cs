/*
 * Records one volume's size and free space in megabytes for a database server; FreePercentage is
 * stored alongside and is not computed here, so writers must keep all three consistent.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public class AllServerDbserverSize
    {
        public Guid RowId { get; set; }
        public string DatabaseGuid { get; set; }
        public string VolumeMountPoint { get; set; }
        public double SizeInMb { get; set; }
        public double FreeInMb { get; set; }
        public double FreePercentage { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}

/*
 * A Value recorded for one source and target zone pair at one time, carrying branch and company
 * ids but no navigation properties.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfzoneRelations
    {
        public DateTime ValueDateTime { get; set; }
        public long SourceZoneId { get; set; }
        public long TargetZoneId { get; set; }
        public int Value { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
    }
}

/*
 * Records a company's device usage interval by serial. EndedUtcDateTime is nullable, so a row can
 * have a start and no end.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceUsageSnapshots
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime StartedUtcDateTime { get; set; }
        public DateTime? EndedUtcDateTime { get; set; }
    }
}

/*
 * Has the same interval shape as DeviceUsageSnapshots plus a ProductType code, and its nullable
 * end lets a row carry only its start.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceUsages
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime StartedUtcDateTime { get; set; }
        public DateTime? EndedUtcDateTime { get; set; }
        public int ProductType { get; set; }
    }
}

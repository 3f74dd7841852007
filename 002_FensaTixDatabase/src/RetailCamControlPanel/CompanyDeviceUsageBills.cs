/*
 * One monthly device-usage bill for a company; Month is an int with no year beside it, so
 * CreatedUtcDateTime is the only full date.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyDeviceUsageBills
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
        public int Month { get; set; }
        public double TotalAmount { get; set; }
        public double Rate { get; set; }
        public int TotalDurationInDays { get; set; }
        public string DeviceUsageDetail { get; set; }
    }
}

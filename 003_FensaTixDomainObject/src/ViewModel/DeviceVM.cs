/*
 * Two flat records. DeviceVM describes one device: its identity, owner company and branch, grade
 * and untyped test result, production details, warehouse and position. DailyCommissionReport is
 * one row of a commissioning report, with its serials, order, variant, RMA flag, product code and
 * creation time.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class DeviceVM
    {
        public int Type { get; set; }
        public string ChipSerial { get; set; }
        public string Serial { get; set; }
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// Typed as object, so it can hold either result subclass from the test result models or
        /// any other value. Readers must check the runtime type before use.
        /// </summary>
        public object TestResult { get; set; }
        public string Grade { get; set; }
        public string PublicIP { get; set; }
        public string Variant { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// The same holds for CreatedDateTime in DailyCommissionReport.
        /// </summary>
        public DateTime LastUpdatedDateTime { get; set; }
        public long UserId { get; set; }
        public long ProductionStage { get; set; }
        public string ManufacturingOrderNumber { get; set; }
        public string ManufacturingCode { get; set; }
        public string Details { get; set; }
        public string ProductVariant { get; set; }
        public string ClientMachineTimeZone { get; set; }
        public string Warehouse { get; set; }
        public string Position { get; set; }
    }

    public class DailyCommissionReport
    {
        public string CompanySerial { get; set; }
        public string Serial { get; set; }
        public string ManufacturingOrder { get; set; }
        public string Remark { get; set; }
        public string Variant { get; set; }
        public bool IsRma { get; set; }
        public string ProductCode { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}

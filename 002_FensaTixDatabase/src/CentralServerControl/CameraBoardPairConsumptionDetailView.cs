/*
 * Read model joining a camera board component with its tested values, paired group id and a
 * consumption record giving a device serial and occurrence time. Unlike CameraBoardListView, it
 * has no faulty category, tag or batch id string columns.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class CameraBoardPairConsumptionDetailView
    {
        public Guid ComponentId { get; set; }
        public string ComponentSerial { get; set; }
        public long LastUpdatedOdooUserId { get; set; }
        public long ComponentType { get; set; }
        public Guid? ComponentBatchId { get; set; }
        public string TestGrade { get; set; }
        public long TestStatus { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        public string ComponentVariant { get; set; }
        /// <summary>
        /// Every column from here on is nullable or a string, so callers must check each one for
        /// null before use.
        /// </summary>
        public long? ComponentVariantId { get; set; }
        public Guid? CameraBoardDetailId { get; set; }
        public double? TestedXvalue { get; set; }
        public double? TestedYvalue { get; set; }
        public Guid? PairedComponentGroupId { get; set; }
        public Guid? ComponentConsumptionDetailId { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime? OccurredDateTime { get; set; }
    }
}

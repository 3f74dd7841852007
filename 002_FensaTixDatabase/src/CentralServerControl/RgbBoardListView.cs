/*
 * Flat read shape that puts a component's serial, test, warehouse, variant, fault category and
 * batch fields in one row. It has no navigation properties and no logic.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class RgbBoardListView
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
        public long? ComponentVariantId { get; set; }
        public int? ComponentMainFaultyCategoryId { get; set; }
        public int? ComponentSubFaultyCategoryId { get; set; }
        public string Tag { get; set; }
        public string CategoryName { get; set; }
        public string SubCategoryName { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Nullable, so a row can appear for a component with no detail record. This is the only
        /// field that differs from the ToF list shape.
        /// </summary>
        public Guid? RgbBoardDetailId { get; set; }
    }
}

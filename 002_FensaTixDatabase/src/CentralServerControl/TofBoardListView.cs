/*
 * Flat read shape of a component row with serial, test grade and status, warehouse, variant, fault
 * categories, tag and batch fields. It matches the RGB board list shape except for its last field.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class TofBoardListView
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
        /// Nullable, so a row can exist without a linked detail record.
        /// </summary>
        public Guid? TofDetailId { get; set; }
    }
}

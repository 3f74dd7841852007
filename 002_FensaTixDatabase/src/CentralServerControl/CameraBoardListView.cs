/*
 * Read model with the same component columns as BodyCaseListView, plus a camera board detail id
 * and tested X and Y values.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class CameraBoardListView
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
        public Guid? CameraBoardDetailId { get; set; }
        /// <summary>
        /// TestedXvalue and TestedYvalue are nullable here but plain doubles in CameraBoardDetail.
        /// Code that copies them into that class must handle null first, or the conversion will not
        /// compile or will throw at run time.
        /// </summary>
        public double? TestedXvalue { get; set; }
        public double? TestedYvalue { get; set; }
    }
}

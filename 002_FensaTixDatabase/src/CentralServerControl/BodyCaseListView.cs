/*
 * Flat read model that combines a component's fields with category names, a batch id string and an
 * optional body case detail id. The component fields are serial, type, batch, test grade and
 * status, warehouse, variant, faulty categories and tag.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class BodyCaseListView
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
        /// BodyCaseDetailId is nullable, unlike ComponentId, so rows can have no body case detail
        /// id and callers must check for null.
        /// </summary>
        public Guid? BodyCaseDetailId { get; set; }
    }
}

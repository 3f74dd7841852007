/*
 * Copies a component's current state into a new central-server ComponentList record, stamping the
 * update time in UTC.
 */
using System;
using Data = FensaTix.Database.CentralServerControl.ComponentList;

namespace FensaTix.DomainObject.Component {
    public partial class Component {
        private Data GetComponentListEntity() {
            // When TestResult or one of its fields is null, the record gets an empty string or a
            // zero id instead of a null. Guid.Parse throws if ComponentBatchId is null or is not
            // valid GUID text.
            Data data = new Data {
                ComponentSerial = Serial,
                ComponentType = (long)Type,
                ComponentBatchId = Guid.Parse(ComponentBatchId),
                TestGrade = TestResult != null && TestResult.Grade != null ? TestResult.Grade : "",
                TestStatus = TestStatus,
                Warehouse = this.Warehouse,
                LastUpdatedOdooUserId = OdooUserId,
                LastUpdatedDateTime = DateTime.UtcNow,
                Remark = Remark,
                ComponentVariant = Variant,
                ComponentVariantId = VariantId,
                ComponentMainFaultyCategoryId = TestResult != null && TestResult.ComponentMainFaultyCategoryId != null ? TestResult.ComponentMainFaultyCategoryId : 0,
                ComponentSubFaultyCategoryId = TestResult != null && TestResult.ComponentSubFaultyCategoryId != null ? TestResult.ComponentSubFaultyCategoryId : 0,
                Tag = TestResult != null && TestResult.Tag != null ? TestResult.Tag : "",
                EndOfLife = EndOfLife,
                IsUsed = IsUsed
            };
            // Each call builds a fresh record, so LastUpdatedDateTime is the time of conversion,
            // not of the last property change.
            return data;
        }
    }
}

/*
 * Builds a ComponentList database entity from the component's current state. Checks on
 * ComponentBatchId, NewSerial and EndOfLife pick one of four branches. All branches fill the same
 * test, warehouse, variant, fault-category and flag fields. They differ in which serial becomes
 * ComponentSerial and whether PreviousSerial and ComponentBatchId are set. Each call stamps
 * LastUpdatedDateTime with the current UTC time.
 */
using System;
using FensaTix.Utility;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    { 
        /// <summary>
        /// The first matching branch wins, so a component with both a batch id and a new serial is
        /// treated as re-serialised even when EndOfLife is true.
        /// </summary>
        private Database.CentralServerControl.ComponentList GetRefurbishedComponentListEntity()
        {
            // The entity starts with default values, and fields a branch leaves unassigned keep
            // those defaults. For example, the second and third branches never set PreviousSerial
            // or ComponentBatchId.
            Database.CentralServerControl.ComponentList ComponentEntityData = new Database.CentralServerControl.ComponentList ();

            // Re-serialised with a batch: for Serial "A1" and NewSerial "B2", ComponentSerial
            // becomes "B2" and PreviousSerial "A1", linking the new record to the old serial.
            if (ComponentBatchId.IsNotNullOrEmpty() && NewSerial.IsNotNullOrEmpty()) 
            {
                ComponentEntityData.ComponentSerial = NewSerial;
                ComponentEntityData.PreviousSerial = Serial;
                ComponentEntityData.ComponentType = (long)Type;
                // Guid.Parse throws a FormatException if ComponentBatchId is not a valid GUID
                // string, so the batch id must be well formed before this runs.
                ComponentEntityData.ComponentBatchId = Guid.Parse(ComponentBatchId);
                // TestResult may be null; the nested conditionals turn a missing result or missing
                // grade into an empty string rather than null.
                ComponentEntityData.TestGrade = TestResult == null ? "" : TestResult.Grade == null ? "" : TestResult.Grade;
                ComponentEntityData.TestStatus = TestStatus;
                ComponentEntityData.Warehouse = this.Warehouse;
                ComponentEntityData.LastUpdatedOdooUserId = OdooUserId;
                ComponentEntityData.LastUpdatedDateTime = DateTime.UtcNow;
                ComponentEntityData.Remark = Remark;
                ComponentEntityData.ComponentVariant = Variant;
                ComponentEntityData.ComponentVariantId = VariantId;
                // Fault category ids fall back to 0 when TestResult or the id itself is null.
                ComponentEntityData.ComponentMainFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentMainFaultyCategoryId == null ? 0 : TestResult.ComponentMainFaultyCategoryId;
                ComponentEntityData.ComponentSubFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentSubFaultyCategoryId == null ? 0 : TestResult.ComponentSubFaultyCategoryId;
                ComponentEntityData.Tag = TestResult == null ? "" : TestResult.Tag == null ? "" : TestResult.Tag;
                ComponentEntityData.IsUsed = IsUsed;
                ComponentEntityData.EndOfLife = EndOfLife;

            } 
            else if (NewSerial.IsNullOrEmpty())
            {
                ComponentEntityData.ComponentSerial = Serial;
                ComponentEntityData.ComponentType = (long)Type;
                ComponentEntityData.TestGrade = TestResult == null ? "" : TestResult.Grade == null ? "" : TestResult.Grade;
                ComponentEntityData.TestStatus = TestStatus;
                ComponentEntityData.Warehouse = this.Warehouse;
                ComponentEntityData.LastUpdatedOdooUserId = OdooUserId;
                ComponentEntityData.LastUpdatedDateTime = DateTime.UtcNow;
                ComponentEntityData.Remark = Remark;
                ComponentEntityData.ComponentVariant = Variant;
                ComponentEntityData.ComponentVariantId = VariantId;
                ComponentEntityData.ComponentMainFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentMainFaultyCategoryId == null ? 0 : TestResult.ComponentMainFaultyCategoryId;
                ComponentEntityData.ComponentSubFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentSubFaultyCategoryId == null ? 0 : TestResult.ComponentSubFaultyCategoryId;
                ComponentEntityData.Tag = TestResult == null ? "" : TestResult.Tag == null ? "" : TestResult.Tag;
                ComponentEntityData.IsUsed = IsUsed;
                ComponentEntityData.EndOfLife = EndOfLife;
            }
            else if (EndOfLife == true)
            {
                ComponentEntityData.ComponentSerial = Serial;
                ComponentEntityData.ComponentType = (long)Type;
                ComponentEntityData.TestGrade = TestResult == null ? "" : TestResult.Grade == null ? "" : TestResult.Grade;
                ComponentEntityData.TestStatus = TestStatus;
                ComponentEntityData.Warehouse = this.Warehouse;
                ComponentEntityData.LastUpdatedOdooUserId = OdooUserId;
                ComponentEntityData.LastUpdatedDateTime = DateTime.UtcNow;
                ComponentEntityData.Remark = Remark;
                ComponentEntityData.ComponentVariant = Variant;
                ComponentEntityData.ComponentVariantId = VariantId;
                ComponentEntityData.ComponentMainFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentMainFaultyCategoryId == null ? 0 : TestResult.ComponentMainFaultyCategoryId;
                ComponentEntityData.ComponentSubFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentSubFaultyCategoryId == null ? 0 : TestResult.ComponentSubFaultyCategoryId;
                ComponentEntityData.Tag = TestResult == null ? "" : TestResult.Tag == null ? "" : TestResult.Tag;
                ComponentEntityData.IsUsed = IsUsed;
                ComponentEntityData.EndOfLife = EndOfLife;
            }
            else
            {
                ComponentEntityData.ComponentSerial = NewSerial;
                ComponentEntityData.PreviousSerial = Serial;
                ComponentEntityData.ComponentType = (long)Type;
                // When ComponentBatchId is empty, a fixed GUID literal is parsed and used as the
                // batch id.
                ComponentEntityData.ComponentBatchId = ComponentBatchId.IsNotNullOrEmpty() ? Guid.Parse(ComponentBatchId) : Guid.Parse("2257761E-5C93-EB11-8340-D05099D42A28");
                ComponentEntityData.TestGrade = TestResult == null ? "" : TestResult.Grade == null ? "" : TestResult.Grade;
                ComponentEntityData.TestStatus = TestStatus;
                ComponentEntityData.Warehouse = this.Warehouse;
                ComponentEntityData.LastUpdatedOdooUserId = OdooUserId;
                ComponentEntityData.LastUpdatedDateTime = DateTime.UtcNow;
                ComponentEntityData.Remark = Remark;
                ComponentEntityData.ComponentVariant = Variant;
                ComponentEntityData.ComponentVariantId = VariantId;
                ComponentEntityData.ComponentMainFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentMainFaultyCategoryId == null ? 0 : TestResult.ComponentMainFaultyCategoryId;
                ComponentEntityData.ComponentSubFaultyCategoryId = TestResult == null ? 0 : TestResult.ComponentSubFaultyCategoryId == null ? 0 : TestResult.ComponentSubFaultyCategoryId;
                ComponentEntityData.Tag = TestResult == null ? "" : TestResult.Tag == null ? "" : TestResult.Tag;
                ComponentEntityData.IsUsed = IsUsed;
                ComponentEntityData.EndOfLife = EndOfLife;
            }
            // The entity is returned unsaved; writing it to the database is left to the caller.
            return ComponentEntityData;
        }
    }
}

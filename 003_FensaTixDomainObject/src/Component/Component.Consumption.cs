/*
 * Records a component being fitted into a device and taken out again, and writes an audit log for
 * each change. Consume and RemoveFromDevice follow the same order. They load the stored component
 * by Serial and copy its stored fields onto this object. They check the device's commission record
 * and build a log object string. Then they save the changes and call LogAction. Callers must set
 * Serial, DeviceSerial and OdooUserId on this object first. Consume also uses Variant and
 * VariantId.
 */
using FensaTix.IxviTo;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Utility;
using System;
using System.Collections.Generic;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    {
        public void Consume()
        {            
            ValidateVariant();
            ValidateSerial();
            var item = ComponentListRepository.GetOneBySerial(Serial);

            if (item.IsNullOrEmpty()) throw new NotFoundException("Component");
            // Only a component whose stored status is Good can be consumed. For any other status,
            // the exception carries that status's enum name.
            if (item.TestStatus != (long)ComponentStatusType.Good) throw new InvalidTestStatusException(VariableExtension.ParseToEnum<ComponentStatusType>(item.TestStatus.ToString()).GetEnumName());

            Variant = item.ComponentVariant;
            Type = (int)item.ComponentType;
            ComponentBatchId = item.ComponentBatchId.ToString();
            Warehouse = (long)ComponentWareHouseType.InActive;
            // Warehouse is set only on this object and goes only into the log. Only TestStatus and
            // the variant are saved back to the stored item.
            TestStatus = (long)ComponentStatusType.Consumed;
            TestResult = new FensaTix.DomainObject.ViewModel.ComponentTestResultVM { Grade = item.TestGrade };
            string jsonStr = "";
           
            var jObj = GetComparedComponentJObjectString();
            // A non-empty compared-component fragment is joined by a comma, so it becomes part of
            // the same log object as the fields below.
            if (jObj.IsNotNullOrEmpty()) jsonStr += jObj + ",";
            var ffcommission = FfcommissionRepository.GetOneByDeviceSerial(DeviceSerial);
            // This lookup fails before anything is written, so a missing device leaves no partial
            // changes.
            if (ffcommission.IsNullOrEmpty()) throw new NotFoundException("Device " + DeviceSerial);

            // The arrow before the product code marks the device as the destination.
            // RemoveFromDevice puts the arrow after the code instead.
            jsonStr += "\"ManufacturingCode\" : \" -> " + ffcommission.ProductCode + "\",";
            jsonStr += "\"ComponentSerial\" : \"" + Serial + "\",";
            jsonStr += "\"Location\" : \"" + Warehouse.ToString() + "\",";
            jsonStr += "\"UpdatedBy\" : \"" + OdooUserId.ToString() + "\",";
            jsonStr += "\"Grade\" : \"" + TestResult.Grade + "\",";
            jsonStr += "\"DeviceSerial\" : \"" + DeviceSerial + "\"";

            string logJson = "{" + jsonStr + "}";

            // This detail row links the component's Id to the device. RemoveFromDevice later finds
            // the row by that Id.
            var fcd = new Database.CentralServerControl.ComponentConsumptionDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                DeviceSerial = DeviceSerial,
                OccurredDateTime = DateTime.UtcNow
            };
            ComponentConsumptionDetailRepository.Upsert(fcd);

            //Update Component List Local
            item.ComponentVariantId = VariantId;
            // The stored variant id comes from this object's VariantId, not from the stored item.
            item.TestStatus = TestStatus;
            item.LastUpdatedDateTime = DateTime.UtcNow;
            item.LastUpdatedOdooUserId = OdooUserId;
            ComponentListRepository.Upsert(item);
            
            //Log Action
            LogAction(logJson, LoggingManagers.Helper.Action.SaveConsume);
        }

        /// <summary>
        /// Reverses Consume. The device serial comes from the saved consumption detail, not from
        /// this object.
        /// </summary>
        public void RemoveFromDevice()
        {
            var comp = ComponentListRepository.GetOneBySerial(Serial);
            if (comp.IsNullOrEmpty()) throw new NotFoundException("Component");

            var cd = ComponentConsumptionDetailRepository.GetOneByComponentId(comp.Id);
            // A component with no consumption detail was never consumed, so there is nothing to
            // remove.
            if (cd.IsNullOrEmpty()) throw new ComponentNotConsumedException();
            
            Variant = comp.ComponentVariant;
            // A null stored variant id becomes -1.
            VariantId = comp.ComponentVariantId ?? -1;
            Type = (int)comp.ComponentType;
            ComponentBatchId = comp.ComponentBatchId.ToString();
            Warehouse = (long)ComponentWareHouseType.InActive;
            TestResult = new FensaTix.DomainObject.ViewModel.ComponentTestResultVM { Grade = comp.TestGrade };

            // The new status comes from SetTestStatus, not from a fixed value, and is then saved
            // to the stored component.
            SetTestStatus();

            string jsonStr = "";
            var jObj = GetComparedComponentJObjectString();
            if (jObj.IsNotNullOrEmpty()) jsonStr += jObj + ",";
            var ffcommission = FfcommissionRepository.GetOneByDeviceSerial(cd.DeviceSerial);
            if (ffcommission.IsNullOrEmpty()) throw new NotFoundException("Device " + cd.DeviceSerial);

            jsonStr += "\"ManufacturingCode\" : \"" + ffcommission.ProductCode + " -> \",";            
            jsonStr += "\"ComponentSerial\" : \"" + Serial + "\",";
            jsonStr += "\"Location\" : \"" + Warehouse.ToString() + "\",";
            jsonStr += "\"UpdatedBy\" : \"" + OdooUserId.ToString() + "\",";
            jsonStr += "\"Grade\" : \"" + TestResult.Grade + "\"";

            string logJson = "{" + jsonStr + "}";

            //Update Component List
            comp.TestStatus = TestStatus;
            comp.LastUpdatedDateTime = DateTime.UtcNow;
            comp.LastUpdatedOdooUserId = OdooUserId;
            ComponentListRepository.Upsert(comp);

            // Deleting the detail row means a second RemoveFromDevice call for the same component
            // throws ComponentNotConsumedException.
            ComponentConsumptionDetailRepository.Delete(cd);

            //Log Action
            LogAction(logJson, LoggingManagers.Helper.Action.RemoveFromDeviceFailedComponent);
        }

        /// <summary>
        /// Does nothing at this level. Derived classes may override it.
        /// </summary>
        public virtual void SaveFlashingResult()
        {

        }

    }
}

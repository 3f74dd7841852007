/*
 * Saves a component's test result and records the change in the action log. SaveTestResult
 * validates its inputs, refuses a consumed component, builds a JSON-style log string from optional
 * compared-attribute, batch id and test detail fragments plus fixed key-value pairs, then saves
 * the data before logging. ValidateConsumptionStatus looks the component up by serial and throws
 * when it is missing or consumed.
 */
using System;
using FensaTix.IxviTo;
using FensaTix.Database.CentralServerControl;
using FensaTix.Repository;
using FensaTix.Utility;
using System.Dynamic;
using LoggingManagers.Helper;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    {
        public void SaveTestResult()
        {
            ValidateSerial();
            ValidateOdooUserId();
            ValidateClientMachineTimeZone();

            if (CheckIfConsumed())
                throw new ConsumedComponentException();


            string temp = "";

            // Component Attribute Changes

            string compareAttribute = GetComparedComponentJObjectString();

            // Each optional fragment gets a trailing comma because the fixed key-value pairs
            // always follow it; an empty fragment adds nothing, so no stray comma appears.
            if (compareAttribute.IsNotNullOrEmpty()) temp += compareAttribute + ",";


            // Batch Id Attribute Changes

            string compareBatchIdAttribute = GetComparedBatchIdJObjectString();

            if (compareBatchIdAttribute.IsNotNullOrEmpty()) temp += compareBatchIdAttribute + ",";


            // Test Detail Changes

            string detail = GetTestDetailJObjectString();

            if (detail.IsNotNullOrEmpty()) temp += detail + ",";


            // Key Value

            temp += "\"ComponentSerial\" : \"" + Serial + "\",";
            temp += "\"Location\" : \"" + Warehouse.ToString() + "\",";
            temp += "\"UpdatedBy\" : \"" + OdooUserId.ToString() + "\",";
            temp += "\"Grade\" : \"" + TestResult.Grade + "\",";
            temp += "\"ComponentMainFaultyCategoryId\" : \"" + TestResult.ComponentMainFaultyCategoryId + "\"," ?? 0 + "\",";
            temp += "\"ComponentSubFaultyCategoryId\" : \"" + TestResult.ComponentSubFaultyCategoryId + "\"," ?? 0 + "\",";
            temp += "\"Tag\" : \"" + TestResult.Tag + "\"" ?? "\"";


            // The braces turn the comma-joined pairs into one object string; the Tag pair comes
            // last and has no trailing comma.
            string logData = "{" + temp + "}";

            // Save Data

            SaveComponentList();
            // Both saves run before LogAction, so if either one throws, nothing is logged.
            SaveTestResultsDetail();

            // Log Action
            LogAction(logData, LoggingManagers.Helper.Action.Component_SaveTestResult);
        }

        public void ValidateConsumptionStatus()
        {
            var componentList = ComponentListRepository.GetOneBySerial(Serial);

            if (componentList.IsNullOrEmpty())
                throw new NotFoundException("Component");

            // The detail is fetched to supply the device serial named in the exception.
            var componentConsumptionDetail = ComponentConsumptionDetailRepository.GetOneByComponentId(componentList.Id);

            if (CheckIfConsumed())
                throw new ConsumedComponentException(Serial, componentConsumptionDetail.DeviceSerial);
        }



    }
}

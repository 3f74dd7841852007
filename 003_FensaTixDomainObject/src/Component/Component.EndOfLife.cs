/*
 * Marks a stored component, looked up by its serial, as end of life: its stored record is copied
 * onto this object, the end-of-life flag and warehouse are set, the serial and user are validated,
 * and the result is saved and logged as a JSON summary. ValidateComponentSerial turns serial
 * validation into a true or false answer.
 */
using FensaTix.Database.CentralServerControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Dynamic;
using System.Security.Authentication;
using FensaTix.Repository;
using FensaTix.Utility;
using FensaTix.IxviTo;
using FensaTix.DomainObject.Helper;
using FensaTix.FFCEnum;
using LogAction = LoggingManagers.Helper.Action;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    {
        public void ComponentEndOfLife()
        {
            ComponentList component = ComponentListRepository.GetOneBySerial(Serial);
            if (component.IsNullOrEmpty()) throw new NotFoundException("Component");
            // Reading Value throws InvalidOperationException when the stored variant id is null.
            VariantId = component.ComponentVariantId.Value;
            Type = (int)component.ComponentType;
            ComponentBatchId = component.ComponentBatchId.ToString();
            OdooUserId = component.LastUpdatedOdooUserId;

            TestResult.Grade = component.TestGrade;
            TestResult.ComponentMainFaultyCategoryId = component.ComponentMainFaultyCategoryId;
            TestResult.ComponentSubFaultyCategoryId = component.ComponentSubFaultyCategoryId;
            TestResult.Tag = component.Tag;
            IsUsed = component.IsUsed;
            EndOfLife = true;
            Warehouse = 1;

            // Validation runs after the copy, so the user id checked is the one loaded from the
            // stored record; a failure throws before anything is saved.
            ValidateSerial();
            ValidateOdooUserId();

            var jsonString = "";

            // Every field but Tag ends with a comma, so the braces added below close a well-formed
            // object.
            jsonString += "\"ComponentSerial\" : \"" + Serial + "\",";
            jsonString += "\"UpdatedBy\" : \"" + OdooUserId.ToString() + "\",";
            jsonString += "\"Grade\" : \"" + TestResult.Grade + "\",";
            jsonString += "\"Location\" : \"" + Warehouse.ToString() + "\",";

            jsonString += "\"ComponentMainFaultyCategoryId\" : \"" + TestResult.ComponentMainFaultyCategoryId + "\",";
            jsonString += "\"ComponentSubFaultyCategoryId\" : \"" + TestResult.ComponentSubFaultyCategoryId + "\",";
            jsonString += "\"Tag\" : \"" + TestResult.Tag + "\"";

            var json = "{" + jsonString + "}";
            // Saving comes before logging, so an exception here leaves no log entry.
            SaveRefurbishedComponentList();

            LogAction(json, (LogAction)LogActionEnum.ComponentEndOfLifeAction);
        }
        public bool ValidateComponentSerial()
        {
            // Any exception from ValidateSerial becomes false.
            try
            {
                ValidateSerial();
                return true;
            }
            catch
            {
                return false;
            }           
        }
    }
}

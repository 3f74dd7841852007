/*
 * Saves a component's list record, describes what changed between the stored and current data,
 * maps test grades to a status code, turns JSON activity payloads into activity log entries, and
 * loads and queries the component's product variants. Create ties the pieces together: it
 * validates the properties, rejects a serial that is already stored, saves the list entity, and
 * then logs a stock-in success built from GetNewComponentJObject. Both compare methods read the
 * stored row by Serial, so a stored row must already exist. GetVariantByProductId depends on
 * VariantList having been filled by SetComponentVariantList. Several virtual members return null
 * or do nothing here, and derived classes can override them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility;
using FensaTix.Repository;
using Newtonsoft.Json.Linq;
using FensaTix.IxviTo;
using FensaTix.FFCEnum;
using Newtonsoft.Json;
using LoggingManagers.Helper;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    {
        private void SaveComponentList()
        {
            ComponentListRepository.Upsert(GetComponentListEntity());
        }

        private void SaveRefurbishedComponentList()
        {
            ComponentListRepository.Upsert(GetRefurbishedComponentListEntity());
        }

        /// <summary>
        /// Builds a change description between the stored row for Serial and the entity built from
        /// current state. The timestamp, updater, batch and Id keys are removed from both sides
        /// first, so that bookkeeping fields never show up as changes.
        /// </summary>
        protected string GetComparedComponentJObjectString()
        {
            var compareFile = ComponentListRepository.GetOneBySerial(Serial);

            JObject oldFile = JObject.Parse(compareFile.Serialize());
            JObject newFile = JObject.Parse(GetComponentListEntity().Serialize().ToString());

            oldFile.Remove("LastUpdatedDateTime");
            newFile.Remove("LastUpdatedDateTime");
            oldFile.Remove("LastUpdatedOdooUserId");
            newFile.Remove("LastUpdatedOdooUserId");
            oldFile.Remove("ComponentBatchId");
            newFile.Remove("ComponentBatchId");
            oldFile.Remove("Id");
            newFile.Remove("Id");

            var resultStringList = LoggingUtility.GetOldToNewValueString(oldFile, newFile);

            // Wraps each entry in double quotes and separates them with commas. For example, the
            // entries a and b give "a","b", and an empty list gives an empty string.
            string finalResult = resultStringList.Count > 0 ? "\"" + string.Join("\",\"", resultStringList) + "\"" : "";
            return finalResult;
        }

        /// <summary>
        /// Compares the batch record linked to the stored row with the batch named by the current
        /// ComponentBatchId. Guid.Parse throws if ComponentBatchId is not a valid GUID string.
        /// </summary>
        private string GetComparedBatchIdJObjectString()
        {
            var compareOld = ComponentListRepository.GetOneBySerial(Serial);
            var oldFile = ComponentBatchRepository.GetOne(new Guid(compareOld.ComponentBatchId.ToString()));
            var newFile = ComponentBatchRepository.GetOne(Guid.Parse(ComponentBatchId));

            JObject oldJson = JObject.Parse(oldFile.Serialize());
            JObject newJson = JObject.Parse(newFile.Serialize());

            oldJson.Remove("Id");
            newJson.Remove("Id");

            var resultStringList = LoggingUtility.GetOldToNewValueString(oldJson, newJson);

            string finalResult = resultStringList.Count > 0 ? "\"" + string.Join("\",\"", resultStringList) + "\"" : "";
            return finalResult;
        }

        /// <summary>
        /// Maps grades A to D to status 2 and F to 3. R and any unlisted grade map to 1. TestResult
        /// must not be null.
        /// </summary>
        protected void SetTestStatus()
        {
            switch (TestResult.Grade)
            {
                case "A":
                case "B":
                case "C":
                case "D":
                    TestStatus = 2;
                    break;
                case "R":
                    TestStatus = 1;
                    break;
                case "F":
                    TestStatus = 3;
                    break;
                default:
                    TestStatus = 1;
                    break;
            }
        }

        /// <summary>
        /// All backslashes are stripped before parsing. ComponentSerial, Grade, Location and
        /// UpdatedBy must be present, because a missing key gives null and the ToString call then
        /// throws. UpdatedBy must also parse as a long. Whatever keys are left after the removals
        /// become ActionDetails.
        /// </summary>
        private ComponentActivityLog GetFormattedActionLog(string componentActivityLogJObjectJson, LoggingManagers.Helper.Action action)
        {
            componentActivityLogJObjectJson = componentActivityLogJObjectJson.Replace("\\", string.Empty);

            var serial = JObject.Parse(componentActivityLogJObjectJson)["ComponentSerial"].ToString();
            var grade = JObject.Parse(componentActivityLogJObjectJson)["Grade"].ToString();
            var location = JObject.Parse(componentActivityLogJObjectJson)["Location"].ToString();
            var updatedBy = JObject.Parse(componentActivityLogJObjectJson)["UpdatedBy"].ToString();
            var deviceSerial = "";
            if (componentActivityLogJObjectJson.Contains("DeviceSerial"))
                deviceSerial = JObject.Parse(componentActivityLogJObjectJson)["DeviceSerial"].ToString();

            var actionDetails = JObject.Parse(componentActivityLogJObjectJson);
            actionDetails.Remove("ComponentSerial");
            actionDetails.Remove("DeviceSerial");
            actionDetails.Remove("Grade");
            actionDetails.Remove("Location");
            actionDetails.Remove("UpdatedBy");

            // The upload time is the current UTC time converted to ClientMachineTimeZone. The
            // component type name comes from casting the numeric Type to the ComponentType enum.
            var formattedActionLog = new ComponentActivityLog
            {
                Action = action,
                ComponentSerial = serial,
                DeviceSerial = deviceSerial,
                ActionDetails = actionDetails.ToString(),
                Grade = grade,
                Location = location,
                UpdatedBy = long.Parse(updatedBy),
                UpdatedByUserSource = LoggingManagers.Helper.UpdatedByUserSource.WebForm,
                TestAppVersion = "1",
                FootFallToolsVersion = "2",
                UploadedLocalDateTime = TORTELIOUtility.GetLocalDateTime(DateTime.UtcNow, ClientMachineTimeZone),
                ComponentType = ((ComponentType)Type).ToString()
            };

            return formattedActionLog;
        }

        protected void LogAction(string componentActivityLogJObjectJson, LoggingManagers.Helper.Action action)
        {
            var formattedActionLog = GetFormattedActionLog(componentActivityLogJObjectJson, action);
            TORTELIOUtility.LoggingModule.CreateLog(formattedActionLog);
        }

        /// <summary>
        /// Returns the stored row for Serial, or throws NotFoundException when there is none.
        /// </summary>
        public Database.CentralServerControl.ComponentList GetComponentList()
        {
            var result = ComponentListRepository.GetOneBySerial(Serial);

            if (result.IsNullOrEmpty())
                throw new NotFoundException("Component List");

            return result;
        }

        public List<OdooProductVariantVM> GetVariantList()
        {
            if (VariantList.IsNullOrEmpty())
                throw new NotFoundException("Component Variant");

            return VariantList;
        }

        /// <summary>
        /// The exception message uses the enum descriptions of both type codes, so each code should
        /// be a defined ComponentType.
        /// </summary>
        public void CheckSameType(int Type1, int Type2)
        {
            if (Type1 != Type2)
            {
                throw new InvalidTypeException(((ComponentType)Type1).GetEnumDescription(), ((ComponentType)Type2).GetEnumDescription());
            }
        }

        /// <summary>
        /// Validates the variant and the serial, then finds the entry in VariantList whose Id
        /// equals VariantId and returns its attribute names in order. It throws NotFoundException
        /// when VariantList is empty, when no entry matches, or when the match has no attributes.
        /// </summary>
        public List<string> GetVariantByProductId()
        {
            ValidateVariant();
            ValidateSerial();

            var result = new List<string>();

            var variant = GetVariantList().Find(s => s.Id == VariantId);

            if (variant == null || variant.Attributes.IsNullOrEmpty())
                throw new NotFoundException("Variant Id");

            if (variant.Attributes != null)
            {
                for (int i = 0; i < variant.Attributes.Count(); i++)
                {
                    result.Add(variant.Attributes[i].Name);
                }
            }

            return result;
        }

        /// <summary>
        /// Round-trips the prefix list for this Type through JSON to turn it into
        /// OdooProductVariantVM items. It then copies each item into a new instance and orders the
        /// list by Variant.
        /// </summary>
        protected void SetComponentVariantList()
        {
            var variantPrefix = OdooUtility.GetProductVariantPrefixList(Type);
            var variantPrefixList = JsonConvert.DeserializeObject<List<OdooProductVariantVM>>(variantPrefix.Serialize());
            VariantList = variantPrefixList.Select(s => new OdooProductVariantVM
            {
                Id = s.Id,
                Variant = s.Variant,
                Prefix = s.Prefix,
                ParentId = s.ParentId,
                CharacterCount = s.CharacterCount,
                AfterPrefixCount = s.AfterPrefixCount,
                Attributes = s.Attributes,
                ProductVariantName = s.ProductVariantName
            }).OrderBy(o => o.Variant).ToList();
        }

        /// <summary>
        /// This and the following virtual members are hooks: here they return null or do nothing
        /// unless a derived class overrides them.
        /// </summary>
        protected virtual string GetNewTestDetailJObjectString()
        {
            return null;
        }

        protected virtual string GetTestDetailJObjectString()
        {
            return null;
        }

        protected virtual string GetComparedTestDetailsJObjectString()
        {
            return null;
        }

        protected virtual void SaveTestResultsDetail()
        {
        }

        public virtual string GetMacAddress()
        {
            return null;
        }

        /// <summary>
        /// True when a stored list row exists for Serial.
        /// </summary>
        public bool CheckIfExists()
        {
            return !ComponentListRepository.GetOneBySerial(Serial).IsNullOrEmpty();
        }

        /// <summary>
        /// The existence check runs before saving, so a serial that is already stored raises
        /// StockInComponentException and nothing is saved or logged. The log entry is written only
        /// after the save has run.
        /// </summary>
        public void Create()
        {
            ValidateAllProperties();
            if (CheckIfExists())
                throw new StockInComponentException(Serial);

            SaveComponentList();
            JObject postResult = GetNewComponentJObject();
            LogAction(postResult.ToString(Formatting.None), LoggingManagers.Helper.Action.StockInComponentSuccess);
        }
    }
}

/*
 * Adapts a generic component to a Space Sense PCB board. The constructor parses the view model's
 * test result JSON into a board-specific result and sets the test status. The detail repository
 * stores one detail row per component, found through the component id that is looked up from the
 * serial. Saving upserts a detail entity built from the current test result. For logging,
 * GetTestDetailJObjectString returns all new field pairs when no stored row exists, and otherwise
 * only the old-to-new differences; the MAC address is read from the stored row.
 */
using System.Collections.Generic;
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FensaTix.DomainObject.Component
{
    /// <summary>
    /// SpaceSenseBoardComponent
    /// </summary>
    public class SpaceSenseBoardComponent : Component
    {
        /// <summary>
        /// Assigned last in the constructor, so it is still null while SetComponentVariantList and
        /// SetTestStatus run.
        /// </summary>
        private readonly SpaceSenseBoardDetailRepository _spaceSenseBoardDetailRepository;

        /// <summary>
        /// MacAddress
        /// </summary>
        protected override string MacAddress
        {
            get
            {
                var componentEntity = ComponentListRepository.GetOneBySerial(Serial);
                // An unknown serial raises NotFoundException before the detail repository is
                // queried.
                if (componentEntity.IsNullOrEmpty())
                    throw new NotFoundException("Component");
                var detail = _spaceSenseBoardDetailRepository.GetOne(componentEntity.Id);
                return detail.PrimaryMacAddress;
            }
        }

        /// <summary>
        /// Odoo ProductName
        /// </summary>
        protected override string OdooProductName => "Space Sense PCB Board";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="componentVM"></param>
        public SpaceSenseBoardComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // With no test result JSON, an empty result object with default values is used
            // instead.
            TestResult = componentVM.TestResult == null
                ? new SpaceSenseBoardTestResultVM()
                : JsonConvert.DeserializeObject<SpaceSenseBoardTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();
            _spaceSenseBoardDetailRepository = new SpaceSenseBoardDetailRepository();
        }

        private SpaceSenseBoardDetail GetDetailEntity()
        {
            var entity = new SpaceSenseBoardDetail();
            // Each call repeats the serial lookup, so the serial must already match a stored
            // component.
            entity.ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            entity.IsLedLightWorking = TestResult.IsLedLightWorking;
            entity.IsTofWorking = TestResult.IsTofWorking;
            entity.IsHardResetWorking = TestResult.IsHardResetWorking;
            entity.AntennaStrength = TestResult.AntennaStrength;
            entity.PrimaryMacAddress = TestResult.PrimaryMacAddress;
            // The test result's FirmwareVersion is stored under the entity's FirmwareVersionId.
            entity.FirmwareVersionId = TestResult.FirmwareVersion;
            return entity;
        }

        /// <summary>
        /// Get Mac Address
        /// </summary>
        /// <returns></returns>
        public override string GetMacAddress()
        {
            // Checks the serial before the MacAddress getter, which needs it for the component
            // lookup.
            if (Serial.IsNullOrEmpty())
                throw new EmptyValueException("Component Serial");
            return MacAddress;
        }

        /// <summary>
        /// Save test results detail
        /// </summary>
        protected override void SaveTestResultsDetail()
        {
            _spaceSenseBoardDetailRepository.Upsert(GetDetailEntity());
        }

        /// <summary>
        /// Construct new JObject string
        /// </summary>
        /// <returns></returns>
        protected override string GetNewTestDetailJObjectString()
        {
            //Testresults
            string jsonObject = "";
            // Builds comma-separated "name" : "value" pairs without braces, such as
            // "IsLedLightWorking" : "True", leaving the wrapping to the caller.
            jsonObject += "\"IsLedLightWorking\" : \"" + TestResult.IsLedLightWorking.ToString() + "\",";
            jsonObject += "\"IsTofWorking\" : \"" + TestResult.IsTofWorking.ToString() + "\",";
            jsonObject += "\"IsHardResetWorking\" : \"" + TestResult.IsHardResetWorking.ToString() + "\",";
            jsonObject += "\"AntennaStrength\" : \"" + TestResult.AntennaStrength.ToString() + "\",";
            jsonObject += "\"PrimaryMacAddress\" : \"" + TestResult.PrimaryMacAddress.ToString() + "\",";
            // Uses the entity's property name so this key matches the key in the compared output.
            jsonObject += "\"FirmwareVersionId\" : \"" + TestResult.FirmwareVersion.ToString() + "\"";
            return jsonObject;
        }

        /// <summary>
        /// Construct compared JObject string
        /// </summary>
        /// <returns></returns>
        protected override string GetComparedTestDetailsJObjectString()
        {
            // Get original one
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var originSpaceSenseBoardDetail = _spaceSenseBoardDetailRepository.GetOne(componentId);
            var originDetail = JObject.Parse(originSpaceSenseBoardDetail.Serialize());
            // Both sides go through the entity's Serialize, so their field names line up for the
            // comparison.
            var newDetail = JObject.Parse(GetDetailEntity().Serialize().ToString());

            // The new entity never has its Id set, so keeping Id would always report a spurious
            // change.
            originDetail.Remove("Id");
            newDetail.Remove("Id");
            var changes = LoggingUtility.GetOldToNewValueString(originDetail, newDetail);
            // Quotes each change and joins them with commas, so changes a and b give "a","b"; no
            // changes give an empty string.
            var resultValue = changes.Count > 0 ? "\"" + string.Join("\",\"", changes) + "\"" : "";

            return resultValue;
        }

        /// <summary>
        /// Get test detail JObject string
        /// </summary>
        /// <returns></returns>
        protected override string GetTestDetailJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            // Check if detail is exist, if not then return new object string.
            var detail = _spaceSenseBoardDetailRepository.GetOne(componentId);

            // A missing detail row means a first save, so every value is reported as new.
            return detail == null ? GetNewTestDetailJObjectString() : GetComparedTestDetailsJObjectString();
        }
    }
}

/*
 * Builds the mini-board version of a tested component and turns its test results into stored
 * detail rows and log text. The constructor deserializes the view model's test result into a
 * board-specific result object, then sets the test status. Saving upserts a detail entity built
 * from that result, keyed by the component id found by serial. Log text is either every result
 * field, when no stored detail exists yet, or only the values that changed against the stored row.
 * The MAC address is read from the stored detail row, not from the current test result.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FensaTix.IxviTo;
using FensaTix.Database.CentralServerControl;
using FensaTix.Utility;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.DomainObject.ViewModel;
using System.Collections.Generic;

namespace FensaTix.DomainObject.Component
{
    public class FfcMiniBoardComponent : FensaTix.DomainObject.Component.Component
    {
        private readonly FfcMiniBoardDetailRepository _ffcMiniBoardDetailRepository;

        protected override string MacAddress
        {
            get
            {
                // Each read queries the component list by serial; a missing component raises
                // NotFoundException instead of returning an empty address.
                var componentId = ComponentListRepository.GetOneBySerial(Serial);
                if (componentId.IsNullOrEmpty())
                    throw new NotFoundException("Component");

                return _ffcMiniBoardDetailRepository.GetOne(componentId.Id).PrimaryMacAddress;
            }
        }

        protected override string OdooProductName => "3D Mini PCB Board";

        public FfcMiniBoardComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // A missing test result gives an empty result object; otherwise the value is turned
            // into text with ToString and deserialized into the board-specific type.
            TestResult = (componentVM.TestResult == null)
                ? new FfcMiniBoardTestResultVM()
                : JsonConvert.DeserializeObject<FfcMiniBoardTestResultVM>(
                    componentVM.TestResult.ToString()
                );
            SetTestStatus();

            _ffcMiniBoardDetailRepository = new FfcMiniBoardDetailRepository();
        }

        private FfcMiniBoardDetail GetDetailEntity()
        {
            var componentDetail = new FfcMiniBoardDetail();
            // The id comes from the component list by serial, so each upsert targets the detail
            // row of this component.
            componentDetail.ComponentId = (ComponentListRepository.GetOneBySerial(Serial)).Id;
            componentDetail.IsLedLightWorking = TestResult.IsLedLightWorking;
            componentDetail.IsTofWorking = TestResult.IsTofWorking;
            componentDetail.IsHardResetWorking = TestResult.IsHardResetWorking;
            componentDetail.AntennaStrength = TestResult.AntennaStrength;
            componentDetail.PrimaryMacAddress = TestResult.PrimaryMacAddress;
            componentDetail.BoardVersionId = TestResult.BoardVersionId;
            componentDetail.FirmwareVersionId = TestResult.FirmwareVersion;

            return componentDetail;
        }

        public override string GetMacAddress()
        {
            // An empty serial is rejected here before MacAddress runs a lookup with it.
            if (Serial.IsNullOrEmpty())
                throw new EmptyValueException("Component Serial");

            return MacAddress;
        }

        protected override void SaveTestResultsDetail()
        {
            _ffcMiniBoardDetailRepository.Upsert(GetDetailEntity());
        }

        protected override string GetNewTestDetailJObjectString()
        {
            var newTestDetailString = "";
            // Builds quoted "name" : "value" pairs joined by commas, with no surrounding braces;
            // only the last pair has no trailing comma.
            newTestDetailString += "\"IsLedLightWorking\" : \"" + TestResult.IsLedLightWorking.ToString() + "\",";
            newTestDetailString += "\"IsTofWorking\" : \"" + TestResult.IsTofWorking.ToString() + "\",";
            newTestDetailString += "\"IsHardResetWorking\" : \"" + TestResult.IsHardResetWorking.ToString() + "\",";
            newTestDetailString += "\"AntennaStrength\" : \"" + TestResult.AntennaStrength.ToString() + "\",";
            newTestDetailString += "\"PrimaryMacAddress\" : \"" + TestResult.PrimaryMacAddress.ToString() + "\",";
            newTestDetailString += "\"BoardVersionId\" : \"" + TestResult.BoardVersionId.ToString() + "\",";
            newTestDetailString += "\"FirmwareVersionId\" : \"" + TestResult.FirmwareVersion.ToString() + "\"";

            return newTestDetailString;
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial);
            var oldDetailEntity = _ffcMiniBoardDetailRepository.GetOne(componentId.Id);
            var oldComponentDetail = JObject.Parse(oldDetailEntity.Serialize());
            var newComponentDetail = JObject.Parse(GetDetailEntity().Serialize().ToString());

            // The fresh entity never sets Id, so Id is dropped from both sides to keep it out of
            // the changed-value list.
            oldComponentDetail.Remove("Id");
            newComponentDetail.Remove("Id");

            var changedValues = LoggingUtility.GetOldToNewValueString(oldComponentDetail, newComponentDetail);

            // For changed values [a, b] this gives "a","b" with each item quoted; with no changes
            // it gives an empty string.
            var detailString = (changedValues.Count > 0)
            ? "\"" + String.Join("\",\"", changedValues) + "\"" : "";

            return detailString;
        }

        protected override string GetTestDetailJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial);
            var oldDetailEntity = _ffcMiniBoardDetailRepository.GetOne(componentId.Id);

            // No stored detail means a first test, so every field is logged; otherwise only the
            // differences are logged.
            return (oldDetailEntity == null)
            ? GetNewTestDetailJObjectString() : GetComparedTestDetailsJObjectString();
        }
    }
}

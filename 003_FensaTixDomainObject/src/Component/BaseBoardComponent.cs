/*
 * Builds a base-board component from a view model and saves its flashing results. The constructor
 * parses the test result JSON. If flashing data is present, its grade replaces the test grade
 * before the test status is set. SaveFlashingResult upserts a flashing detail row, then updates
 * the component's list record with status, grade and user, and logs a brace-wrapped key/value
 * string. Each save or compare looks up the component id again by Serial.
 */
using System;
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using FensaTix.Repository;
using FensaTix.Utility;
using LoggingManagers.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Collections.Generic;
namespace FensaTix.DomainObject.Component
{
    public class BaseBoardComponent : Component
    {
        private readonly BaseBoardDetailRepository _baseBoardDetailRepository;

        public BaseBoardComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // A missing TestResult becomes an empty result object, so TestResult is never null
            // after this line.
            TestResult = componentVM.TestResult == null
                ? new ComponentTestResultVM()
                : JsonConvert.DeserializeObject<ComponentTestResultVM>(componentVM.TestResult.ToString());

            // The flashing grade takes precedence over any grade from the test result JSON, and
            // SetTestStatus below runs after this override.
            if (componentVM.FlashingResult != null)
            {
                var resultObject =
                    JsonConvert.DeserializeObject<ComponentFlashingResultVM>(componentVM.FlashingResult.ToString());
                TestResult.Grade = resultObject.Grade;
            }

            SetTestStatus();

            _baseBoardDetailRepository = new BaseBoardDetailRepository();
        }

        /// <summary>
        /// The detail entity carries only the component id, so an upsert records just that the
        /// component has a detail row.
        /// </summary>
        private BaseBoardDetail GetDetailEntity()
        {
            return new BaseBoardDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id
            };
        }

        protected override void SaveTestResultsDetail()
        {
            _baseBoardDetailRepository.Upsert(GetDetailEntity());
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            var id = ComponentListRepository.GetOneBySerial(Serial).Id;
            var originalDetail = _baseBoardDetailRepository.GetOne(id);

            // Both the stored detail and a freshly built one go through JObject so they can be
            // diffed key by key.
            var oldValue = JObject.Parse(originalDetail.Serialize());
            var newValue = JObject.Parse(GetDetailEntity().Serialize().ToString());

            // Remove the "ID" attribute from the logging string
            oldValue.Remove("Id");
            // Removing Id keeps the entity key out of the logged old-to-new changes.
            newValue.Remove("Id");

            var returnString = LoggingUtility.GetOldToNewValueString(oldValue, newValue);
            // Each change is quoted and the changes are joined by commas, so changes a and b
            // become "a","b". No changes gives an empty string.
            var result = returnString.Count > 0
                ? "\"" + string.Join("\",\"", returnString) + "\""
                : "";

            return result;
        }

        protected override string GetTestDetailJObjectString()
        {
            var id = ComponentListRepository.GetOneBySerial(Serial).Id;
            var originalDetail = _baseBoardDetailRepository.GetOne(id);

            // With no stored detail there is nothing to compare against, so an empty string is
            // returned instead of a diff.
            return originalDetail == null
                ? ""
                : GetComparedTestDetailsJObjectString();
        }

        public override void SaveFlashingResult()
        {
            if (FlashingResult == null) throw new NotFoundException("Flashing Result");

            ComponentFlashingResultVM resultObject = JsonConvert.DeserializeObject<ComponentFlashingResultVM>(FlashingResult.ToString());

            var entity = new ComponentFlashingDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                Image = resultObject.Image,
                Version = "V1.0",
                Model = resultObject.Model,
                Grade = resultObject.Grade,
                LastUpdatedDateTime = DateTime.UtcNow,
                Detail = FlashingResult.ToString(),
                ComponentType = (long)Type
            };

            // The flashing detail is saved before the component record is changed, and it stores
            // the whole raw flashing JSON in Detail.
            ComponentFlashingDetailRepository.Upsert(entity);

            var finalLogString = "";

            // The component diff is taken before the record below is modified. A trailing comma is
            // added only when the diff is non-empty, so the fields appended next stay comma
            // separated.
            var tmpLogString = GetComparedComponentJObjectString();
            if (tmpLogString.IsNotNullOrEmpty())
                finalLogString = finalLogString + tmpLogString + ",";

            var component = ComponentListRepository.GetOneBySerial(Serial);
            component.TestStatus = TestStatus;
            // The component's stored grade comes from the flashing result rather than from
            // TestResult.
            component.TestGrade = resultObject.Grade;
            component.LastUpdatedDateTime = DateTime.UtcNow;
            component.LastUpdatedOdooUserId = OdooUserId;

            ComponentListRepository.Upsert(component);
            finalLogString = finalLogString + "\"ComponentSerial\" : \"" + Serial + "\",";
            finalLogString = finalLogString + "\"Location\" : \"" + Warehouse + "\",";
            finalLogString = finalLogString + "\"UpdatedBy\" : \"" + OdooUserId + "\",";
            finalLogString = finalLogString + "\"Grade\" : \"" + TestResult.Grade + "\",";
            finalLogString = finalLogString + "\"Image\" : \"" + FlashingResult.Image + "\",";
            finalLogString = finalLogString + "\"Model\" : \"" + FlashingResult.Model + "\",";
            // The last field has no trailing comma, so the closing brace added next ends the
            // object cleanly.
            finalLogString = finalLogString + "\"FlashingGrade\" : \"" + FlashingResult.Grade + "\"";

            var logItemString = "{" + finalLogString + "}";

            LogAction(logItemString, LoggingManagers.Helper.Action.ComponentFlashing);
        }
    }
}

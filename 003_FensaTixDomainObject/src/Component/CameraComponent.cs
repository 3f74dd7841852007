/*
 * Builds a camera board component from its view model, stores its tested X and Y values through
 * the detail repository, and produces comma-separated JSON property fragments for logging. The
 * test detail string holds the IP address plus either the current X and Y values, when no stored
 * detail exists yet, or the changes between the stored and current detail.
 */
using FensaTix.Utility;
using FensaTix.Repository;
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace FensaTix.DomainObject.Component
{
    public class CameraComponent : Component
    {
        private readonly CameraBoardDetailRepository _cameraBoardDetailRepository;

        protected override string OdooProductName => "Camera Board";

        public CameraComponent(ComponentVM componentVM)
            : base(componentVM)
        {
            // Set variant list
            this.SetComponentVariantList();

            // A missing test result becomes an empty result object; otherwise the stored JSON is
            // read back as its string form. This runs before SetTestStatus so that call sees the
            // result.
            TestResult = componentVM.TestResult == null ? new CameraBoardTestResultVM() : JsonConvert.DeserializeObject<CameraBoardTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();
            _cameraBoardDetailRepository = new CameraBoardDetailRepository();
        }

        /// <summary>
        /// The component id is looked up by Serial on each call, so the entity matches the stored
        /// component row.
        /// </summary>
        private CameraBoardDetail GetDetailEntity()
        {
            var detail = new CameraBoardDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                TestedXvalue = TestResult.TestedXValue,
                TestedYvalue = TestResult.TestedYValue,
            };
            return detail;
        }

        protected override void SaveTestResultsDetail()
        {
            _cameraBoardDetailRepository.Upsert(GetDetailEntity());
        }

        protected override string GetNewTestDetailJObjectString()
        {
            // Fragments are bare properties without braces; for X 12 and Y 5 the join gives
            // "XValue" : "12","YValue" : "5".
            string[] JObjectStrings = new string[] 
            {
                "\"XValue\" : \"" + TestResult.TestedXValue.ToString() + "\"",
                "\"YValue\" : \"" + TestResult.TestedYValue.ToString() + "\"",
            };

            return string.Join(",", JObjectStrings);
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var oldDetail = _cameraBoardDetailRepository.GetOne(componentId);
            JObject oldDetailJObj = JObject.Parse(oldDetail.Serialize());
            JObject newDetailJObj = JObject.Parse(GetDetailEntity().Serialize().ToString());
            // Id is dropped from both objects so only the tested values take part in the
            // comparison.
            oldDetailJObj.Remove("Id");
            newDetailJObj.Remove("Id");

            var JObjectChanges = LoggingUtility.GetOldToNewValueString(oldDetailJObj, newDetailJObj);
            // Each change string is quoted and comma-joined; no changes yields an empty string.
            var JObjectString = (JObjectChanges.Count > 0) ? "\"" + string.Join("\",\"", JObjectChanges) + "\"" : "";
            return JObjectString;
        }

        protected override string GetTestDetailJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var detail = _cameraBoardDetailRepository.GetOne(componentId);

            string ipAddressJObjectString = "\"IpAddress\" : \"" + TestResult.IpAddress.ToString() + "\"";
            string testDetailJObjectString = detail == null ? GetNewTestDetailJObjectString() : GetComparedTestDetailsJObjectString();
            // IpAddress always comes first and stands alone when the detail part is empty.
            testDetailJObjectString = testDetailJObjectString.IsNotNullOrEmpty() ? ipAddressJObjectString + "," + testDetailJObjectString : ipAddressJObjectString;
            return testDetailJObjectString;
        }
    }
}

using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FensaTix.IxviTo;

namespace FensaTix.DomainObject.Component
{
    public class RgbBoardComponent : Component
    {
        #region private variable
        private readonly RgbBoardDetailRepository _rgbBoardDetailRepository;
        #endregion

        #region ctor
        public RgbBoardComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // A null TestResult yields an empty result object, so later code never dereferences
            // null here.
            TestResult = componentVM.TestResult == null
                ? new RgbBoardTestResultVM()
                : JsonConvert.DeserializeObject<RgbBoardTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();

            _rgbBoardDetailRepository = new RgbBoardDetailRepository();
        }
        #endregion

        #region getter
        protected override string OdooProductName => "RGB Board";
        #endregion

        #region private function
        private Database.CentralServerControl.RgbBoardDetail GetDetailEntity()
        {
            // The Version tag is fixed, and Detail stores the full result as JSON for later
            // comparison.
            return new Database.CentralServerControl.RgbBoardDetail()
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                Red = TestResult.Red,
                Blue = TestResult.Blue,
                Green = TestResult.Green,
                Yellow = TestResult.Yellow,
                Detail = JsonConvert.SerializeObject(TestResult),
                Version = "1.0",
            };
        }
        #endregion

        #region overridden function
        /// <summary>
        /// insert or update new component details into database
        /// </summary>
        protected override void SaveTestResultsDetail()
        {
            _rgbBoardDetailRepository.Upsert(GetDetailEntity());
        }

        /// <summary>
        /// getter to get the test details of current object test data object 
        /// </summary>
        /// <returns></returns>
        protected override string GetNewTestDetailJObjectString()
        {
            // This builds JSON object members without the outer braces, so the caller can splice
            // them into a larger object. Every value is written as a quoted string.
            var testdetails = $"";
            testdetails += $"\"Red\" : \"" + TestResult.Red.ToString() + $"\",";
            testdetails += $"\"Blue\" : \"" + TestResult.Blue.ToString() + $"\",";
            testdetails += $"\"Green\" : \"" + TestResult.Green.ToString() + $"\",";
            testdetails += $"\"Yellow\" : \"" + TestResult.Yellow.ToString() + $"\"";

            //conditional part
            if (TestResult.Signal != null)
            {
                // Signal and Distance are only written when present, so each one carries a leading
                // comma after the fixed Yellow member.
                testdetails += $",\"Signal\" : \"" + TestResult.Signal.ToString() + $"\"";
            }
            if (TestResult.Distance != null)
            {
                testdetails += $",\"Distance\" : \"" + TestResult.Distance.ToString() + $"\"";
            }
            return testdetails;
        }

        /// <summary>
        /// getter to get the comparison between new test details and existing tests details in database
        /// </summary>
        /// <returns></returns>
        protected override string GetComparedTestDetailsJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var existingDetail = _rgbBoardDetailRepository.GetOne(componentId);
            if (existingDetail.Detail == null)
            {
                existingDetail.Detail = GetDetailEntity().Detail;
            }
            // When no JSON detail is stored, the fields are rebuilt from the new results, so every
            // value matches and no change is logged. The rebuilt text is the same full JSON object
            // that the new side is parsed from.
            var oldJson = JObject.Parse(JsonConvert.DeserializeObject<RgbBoardTestResultVM>(existingDetail.Detail).Serialize().ToString());

            var newJson = JObject.Parse(JsonConvert.DeserializeObject<RgbBoardTestResultVM>(GetDetailEntity().Detail).Serialize().ToString());
            // Id and Detail are dropped from both sides so that only the test values are compared.
            oldJson.Remove("Id");
            newJson.Remove("Id");
            oldJson.Remove("Detail");
            newJson.Remove("Detail");
            var oldNewValueString = LoggingUtility.GetOldToNewValueString(oldJson, newJson);
            // Each old-to-new entry is quoted and joined with "," to give fragments that fit
            // inside a JSON object. When nothing changed, an empty string is returned.
            var testdetails = oldNewValueString.Count > 0 ? "\"" + string.Join("\",\"", oldNewValueString) + "\"" : "";
            return testdetails;
        }

        /// <summary>
        /// main entry for getting test results object after comparison with the database
        /// </summary>
        /// <returns></returns>
        protected override string GetTestDetailJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var existingDetail = _rgbBoardDetailRepository.GetOne(componentId);

            // A board with no stored detail gets every value, while a board already on record gets
            // only the values that changed.
            if (existingDetail == null)
            {
                //if component is not in the database yet, return all details as new value
                return GetNewTestDetailJObjectString();
            }
            else
            {
                //only get the changes in component details
                return GetComparedTestDetailsJObjectString();
            }
        }
        #endregion
    }
}

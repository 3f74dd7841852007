/*
 * Models a ToF RGB board component. It reads signal and distance test values from the view model,
 * saves them as a per-component detail record, and builds JSON-like text describing those values
 * for logging. GetTestDetailJObjectString finds the stored detail through the component's id,
 * which it looks up by serial. It then either lists the new values or lists only what changed.
 */
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Collections.Generic;
using FensaTix.Repository;
using FensaTix.Utility;

namespace FensaTix.DomainObject.Component
{
    public class TofBoardComponent : Component
    {
        private readonly TofBoardDetailRepository _tofBoardDetailRepository;


        protected override string OdooProductName => "ToF RGB Board";

        public TofBoardComponent(ComponentVM componentVM)
            : base(componentVM)
        {
            SetComponentVariantList();
            // TestResult arrives untyped, so it is turned into a string and deserialized. With no
            // result, an empty TofBoardTestResultVM is used so that SetTestStatus always has an
            // object to read.
            TestResult = componentVM.TestResult == null ? new TofBoardTestResultVM() : JsonConvert.DeserializeObject<TofBoardTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();
            _tofBoardDetailRepository = new TofBoardDetailRepository();
        }

        private TofBoardDetail GetDetailEntity()
        {
            // The component id is looked up by serial each time the entity is built, so the entity
            // always links to the current component row.
            return new TofBoardDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                Signal = TestResult.Signal,
                Distance = TestResult.Distance
            };
        }

        protected override void SaveTestResultsDetail()
        {
            _tofBoardDetailRepository.Upsert(GetDetailEntity());
        }

        protected override string GetNewTestDetailJObjectString()
        {
            // This builds a fragment without braces. For Signal 120 and Distance 35 it gives
            // "Signal" : "120","Distance" : "35".
            string detailsStr = "";

            detailsStr += "\"Signal\" : \"" + TestResult.Signal.ToString() + "\",";
            detailsStr += "\"Distance\" : \"" + TestResult.Distance.ToString() + "\"";

            return detailsStr;
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var oldDetail = _tofBoardDetailRepository.GetOne(componentId);

            var oldItem = JObject.Parse(oldDetail.Serialize());
            var newItem = JObject.Parse(GetDetailEntity().Serialize().ToString());

            // Id is dropped from both objects so the row key of the stored record is never
            // reported as a change.
            oldItem.Remove("Id");
            newItem.Remove("Id");

            var changedDetails = LoggingUtility.GetOldToNewValueString(oldItem, newItem);
            // The quoted change strings are joined with commas. For changes a and b the result is
            // "a","b". With no changes the result is an empty string.
            string detailsStr = changedDetails.Count > 0 ? "\"" + String.Join("\",\"", changedDetails) + "\"" : "";
            return detailsStr;
        }

        protected override string GetTestDetailJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var oldDetail = _tofBoardDetailRepository.GetOne(componentId);

            // A null stored detail means nothing has been saved for this component yet, so all
            // values are listed as new instead of diffed.
            return oldDetail == null ? GetNewTestDetailJObjectString() : GetComparedTestDetailsJObjectString();
        }
    }
}

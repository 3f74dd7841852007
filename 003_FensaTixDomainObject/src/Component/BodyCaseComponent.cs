/*
 * Builds the body-case test result from the view model's JSON, stores a detail row keyed only by
 * the component's database id, and describes changes against the stored row. Saving upserts that
 * row. The change description returns an empty string when no row is stored; otherwise it returns
 * a quoted, comma-joined list of old-to-new differences, with Id ignored.
 */
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FensaTix.DomainObject.Component
{
    public class BodyCaseComponent : Component
    {
        private readonly BodyCaseDetailRepository _bodyCaseDetailRepository;
        public BodyCaseComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // A null TestResult yields an empty result object; otherwise its string form is
            // deserialized as JSON before SetTestStatus runs.
            TestResult = componentVM.TestResult == null ? new ComponentTestResultVM() : JsonConvert.DeserializeObject<ComponentTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();
            _bodyCaseDetailRepository = new BodyCaseDetailRepository();
        }

        private BodyCaseDetail GetDetailEntity()
        {
            // The detail holds only the component id, looked up by serial on each call.
            var model = new BodyCaseDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
            };
            return model;
        }

        protected override void SaveTestResultsDetail()
        {
            _bodyCaseDetailRepository.Upsert(GetDetailEntity());
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var databaseResults = _bodyCaseDetailRepository.GetOne(componentId);
            var databaseResultsJObject = JObject.Parse(databaseResults.Serialize());
            var newResultsJObject = JObject.Parse(GetDetailEntity().Serialize().ToString());
            // Id is dropped from both sides so the row key is never reported as a change.
            databaseResultsJObject.Remove("Id");
            newResultsJObject.Remove("Id");
            var describeString = LoggingUtility.GetOldToNewValueString(databaseResultsJObject, newResultsJObject);
            // Two differences a and b become "a","b"; none gives "".
            var newTestDetailsString = describeString.Count > 0 ? "\"" + string.Join("\",\"", describeString) + "\"" : "";
            return newTestDetailsString;
        }

        protected override string GetTestDetailJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var databaseResults = _bodyCaseDetailRepository.GetOne(componentId);
            // The comparison parses the stored row, so it runs only when one exists.
            var newTestDetails = databaseResults == null ? "" : GetComparedTestDetailsJObjectString();
            return newTestDetails;
        }
    }
}

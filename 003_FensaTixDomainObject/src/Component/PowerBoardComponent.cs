/*
 * Models a PoE power board component. The constructor builds the test result from the view model's
 * JSON, or creates an empty one, and then sets the test status. Voltage, current and power from
 * that result are copied into a detail entity. The entity is keyed by the component id looked up
 * by serial, and SaveTestResultsDetail upserts it. For history text, the code checks whether a
 * stored detail exists: if not, it writes the new values as JSON property fragments; if so, it
 * diffs the stored and new entities and joins the change strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility;
using FensaTix.Repository;
using FensaTix.Database.CentralServerControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FensaTix.DomainObject.Component
{
    public class PowerBoardComponent : Component
    {
        private readonly PowerBoardDetailRepository _powerBoardDetailRepository;

        protected override string OdooProductName => "PoE Module Board";

        public PowerBoardComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // A null TestResult gives an empty result; otherwise its string form is deserialized
            // into the power board result type.
            TestResult = componentVM.TestResult == null ? new PowerBoardTestResultVM() : JsonConvert.DeserializeObject<PowerBoardTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();

            _powerBoardDetailRepository = new PowerBoardDetailRepository();
        }

        private PowerBoardDetail GetDetailEntity()
        {
            var PowerBoardDetail = new PowerBoardDetail();
            // The serial must already resolve to a component row, since its Id is read directly
            // from the lookup result.
            PowerBoardDetail.ComponentId = ComponentListRepository.GetOneBySerial(this.Serial).Id;
            PowerBoardDetail.Voltage = TestResult.Voltage;
            PowerBoardDetail.Current = TestResult.Current;
            PowerBoardDetail.Power = TestResult.Power;
            return PowerBoardDetail;
        }

        protected override void SaveTestResultsDetail()
        {
            _powerBoardDetailRepository.Upsert(GetDetailEntity());
        }

        protected override string GetNewTestDetailJObjectString()
        {
            string TestDetailJObjectString = "";
            // Produces property fragments without braces, with values quoted as strings; for
            // example, a Voltage of 12 gives "Voltage" : "12",. The last property has no trailing
            // comma.
            TestDetailJObjectString += "\"Voltage\" : \"" + TestResult.Voltage.ToString() + "\",";
            TestDetailJObjectString += "\"Current\" : \"" + TestResult.Current.ToString() + "\",";
            TestDetailJObjectString += "\"Power\" : \"" + TestResult.Power.ToString() + "\"";

            return TestDetailJObjectString;
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            // Get latest PoEBoard data
            var componentId = ComponentListRepository.GetOneBySerial(this.Serial).Id;
            var oldPoEBoard = _powerBoardDetailRepository.GetOne(componentId);

            // Set PoEBoard object for differences detection
            JObject oldPoEBoardJObject = JObject.Parse(oldPoEBoard.Serialize());
            JObject newPoEBoardJObject = JObject.Parse(this.GetDetailEntity().Serialize().ToString());
            // Id is dropped from both objects so the entity key is not reported as a change; the
            // new entity never has it set.
            oldPoEBoardJObject.Remove("Id");
            newPoEBoardJObject.Remove("Id");

            // Set detected differences into component history string
            var changeList = LoggingUtility.GetOldToNewValueString(oldPoEBoardJObject, newPoEBoardJObject);
            // A change list of a and b becomes "a","b"; no changes give an empty string.
            string TestDetailJObjectString = (changeList.Count > 0) ? "\"" + string.Join("\",\"", changeList) + "\"" : "";

            return TestDetailJObjectString;
        }

        protected override string GetTestDetailJObjectString()
        {
            // Get latest PoEBoard data
            var componentId = ComponentListRepository.GetOneBySerial(this.Serial).Id;
            var oldPoEBoard = _powerBoardDetailRepository.GetOne(componentId);

            // A missing stored detail means the first result for this component, so there is
            // nothing to compare against.
            if (oldPoEBoard == null) // New PoEBoard data
            {
                return GetNewTestDetailJObjectString();
            }
            else // Has existed PoEBoard
            {
                return GetComparedTestDetailsJObjectString();
            }
        }
    }
}

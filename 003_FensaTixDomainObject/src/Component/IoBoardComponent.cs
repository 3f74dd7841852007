/*
 * Wraps an I/O board component: the constructor fills variant, test result and status state from
 * the view model, and saving upserts a detail row tied to the component id found by serial. For
 * logging, the stored detail is compared with a freshly built one to produce change strings, or an
 * empty string when nothing is stored yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.Repository;
using FensaTix.DomainObject.ViewModel;
using Newtonsoft.Json;
using Console = System.Console;
using Newtonsoft.Json.Linq;
using FensaTix.Utility;

namespace FensaTix.DomainObject.Component
{
    public class IoBoardComponent: Component
    {
        private readonly IoBoardDetailRepository _ioBoardDetailRepository;

        #region Property
        
        protected override string OdooProductName => "I/O Board";

        #endregion

        public IoBoardComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();

            // A view model with no test result gets an empty result object instead of null.
            TestResult = componentVM.TestResult == null ? 
                new ComponentTestResultVM() : 
                JsonConvert.DeserializeObject<ComponentTestResultVM>(componentVM.TestResult.ToString());

            SetTestStatus();

            _ioBoardDetailRepository = new IoBoardDetailRepository();
        }

        private IoBoardDetail GetDetailEntity()
        {
            // The entity carries only the component id, so upserts and comparisons involve just
            // that field besides Id.
            return new IoBoardDetail()
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id
            };
        }

        protected override void SaveTestResultsDetail()
        {
            _ioBoardDetailRepository.Upsert(GetDetailEntity());
        }

        #region LOGGING 有關的方法

        // 寫入TestTesult欄位用的JObject字串
        protected override string GetNewTestDetailJObjectString()
        {
            return "";
        }

        // 新的TestResult用的字串
        protected override string GetComparedTestDetailsJObjectString()
        {
            Guid componentId = ComponentListRepository.GetOneBySerial(Serial).Id;

            IoBoardDetail oldDetails = _ioBoardDetailRepository.GetOne(componentId);

            // GetTestDetailJObjectString reaches this only after finding oldDetails non-null.
            JObject classA = JObject.Parse(oldDetails.Serialize());
            JObject classB = JObject.Parse(GetDetailEntity().Serialize().ToString());

            // Id is dropped from both sides so the comparison reports only data fields.
            classA.Remove("Id");
            classB.Remove("Id");

            List<string> stringList = LoggingUtility.GetOldToNewValueString(classA, classB);

            // Items a and b become "a","b" with each quoted and comma-joined, while an empty list
            // gives an empty string.
            string testResultString = stringList.Count > 0 ? "\"" + String.Join("\",\"", stringList) + "\"" : "";

            return testResultString;
        }

        protected override string GetTestDetailJObjectString()
        {
            Guid componentId = ComponentListRepository.GetOneBySerial(Serial).Id;

            IoBoardDetail oldDetails = _ioBoardDetailRepository.GetOne(componentId);

            // With no stored detail there is nothing to compare, so the empty new-detail string is
            // used.
            return oldDetails == null ?
                GetNewTestDetailJObjectString() :
                GetComparedTestDetailsJObjectString();
        }

        #endregion
    }
}

/*
 * Models a 4G hat component whose test result carries a single Detail value. That value is saved
 * as a per-component detail record with creation and update times and a fixed version.
 * GetDetailEntity keeps the stored creation time when a record exists and stamps a fresh update
 * time on every call. The compare method diffs the stored record against a freshly built one to
 * produce change text.
 */
using System;
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using Newtonsoft.Json;
using FensaTix.Repository;
using System.Collections.Generic;
using FensaTix.Utility;
using Newtonsoft.Json.Linq;

namespace FensaTix.DomainObject.Component
{
    public class _4GComponent : Component
    {
        private readonly _4gDetailsRepository _4GDetailsRepository;

        protected override string OdooProductName => "4G Hat";

        public _4GComponent(ComponentVM componentVM)
            : base(componentVM)
        {
            SetComponentVariantList();
            // With no test result in the view model, an empty _4gComponentTestResultVM is used so
            // that SetTestStatus has something to read.
            TestResult = componentVM.TestResult == null
                ? new _4gComponentTestResultVM()
                : JsonConvert.DeserializeObject<_4gComponentTestResultVM>(componentVM.TestResult.ToString());
            SetTestStatus();
            _4GDetailsRepository = new _4gDetailsRepository();
        }

        private _4gdetails GetDetailEntity()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var result = _4GDetailsRepository.GetOne(componentId);
            // A null stored record leaves this string null, which selects DateTime.UtcNow below.
            // Otherwise the existing record's creation time is read again and kept.
            var CreatedUtcDateTime=result?.CreatedUtcDateTime.ToString();
            return new _4gdetails
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                Detail = TestResult.Detail,
                CreatedUtcDateTime = string.IsNullOrEmpty(CreatedUtcDateTime) ? DateTime.UtcNow : _4GDetailsRepository.GetOne(componentId).CreatedUtcDateTime,
                UpdatedUtcDateTime = DateTime.UtcNow,
                Version = "1.0"
            };
        }

        protected override void SaveTestResultsDetail()
        {
            _4GDetailsRepository.Upsert(GetDetailEntity());
        }

        protected override string GetComparedTestDetailsJObjectString()
        {
            var componentId = ComponentListRepository.GetOneBySerial(Serial).Id;
            var oldDetail = _4GDetailsRepository.GetOne(componentId);

            var oldItem = JObject.Parse(oldDetail.Serialize());
            var newItem = JObject.Parse(GetDetailEntity().Serialize().ToString());

            // Id is removed from both sides so the record key never appears as a changed value.
            oldItem.Remove("Id");
            newItem.Remove("Id");

            var changedDetails = LoggingUtility.GetOldToNewValueString(oldItem, newItem);
            // Changes a and b become "a","b". When there are no changes the result is an empty
            // string.
            string detailsStr = changedDetails.Count > 0 ? "\"" + String.Join("\",\"", changedDetails) + "\"" : "";
            return detailsStr;
        }

    }
}

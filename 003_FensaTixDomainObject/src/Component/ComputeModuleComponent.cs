/*
 * Specializes the shared component workflow for compute modules. The constructor parses the view
 * model's test-result JSON and, when a flashing result is present, lets its grade replace the test
 * grade. Saving test results writes one detail row per component, holding the flashed firmware
 * version, and the audit text for that row is either a new key/value pair or an old-to-new diff
 * against the stored row. Saving a flashing result upserts a flashing-detail record, updates the
 * component's status and grade, and logs a JSON object built by string concatenation. Each step
 * looks the component up by serial instead of keeping its id.
 */
using System;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.IxviTo;
using FensaTix.Database.CentralServerControl;
using Newtonsoft.Json.Linq;
using static FensaTix.Utility.LoggingUtility;
using FensaTix.Utility;
using LoggingManagers.Helper;
using System.Collections.Generic;
using C = LoggingManagers.Helper.CComputeModuleLog;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.Component
{
    public class ComputeModuleComponent: Component
    {
        private readonly ComputeModuleDetailRepository _computeModuleDetailRepository;
        protected override string OdooProductName
        {
            get { return "Compute Module"; }
        }

        public ComputeModuleComponent(ComponentVM componentVM) : base(componentVM)
        {
            SetComponentVariantList();
            // A missing test result becomes an empty view model, so later reads of its properties
            // do not run against a null TestResult.
            TestResult = componentVM.TestResult == null ? new ComputeModuleTestResultVM(): JsonConvert.DeserializeObject<ComputeModuleTestResultVM>(componentVM.TestResult.ToString());
            if (componentVM.FlashingResult != null)
            {
                ComponentFlashingResultVM flashingResult = JsonConvert.DeserializeObject<ComponentFlashingResultVM>(componentVM.FlashingResult.ToString());
                // The grade is merged before SetTestStatus runs, so any status derived from the
                // grade sees the flashing grade.
                TestResult.Grade = flashingResult.Grade;//combine test & flashing grade            
            }
            SetTestStatus();
            _computeModuleDetailRepository = new ComputeModuleDetailRepository();
        }
        
        private ComputeModuleDetail GetDetailEntity()
        {
            var result = new ComputeModuleDetail
            { 
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                FlashedFirmwareVersion = TestResult.FlashedFirmwareVersion
            };
            return result;
        }
        protected override void SaveTestResultsDetail()
        {
            _computeModuleDetailRepository.Upsert(GetDetailEntity());
        }
        /// <summary>
        /// Returns a bare pair with no braces, e.g. "FlashedFirmwareVersion" : "2.1" for firmware
        /// 2.1, so the result can be embedded in a larger object.
        /// </summary>
        protected override string GetNewTestDetailJObjectString()
        {
            string detailJObjectString = "";
            detailJObjectString += "\"FlashedFirmwareVersion\" : \"" + TestResult.FlashedFirmwareVersion.ToString() + "\"";
            return detailJObjectString;
        }
        protected override string GetComparedTestDetailsJObjectString()
        {
            Guid id = ComponentListRepository.GetOneBySerial(Serial).Id;
            ComputeModuleDetail originalDetail = _computeModuleDetailRepository.GetOne(id);
            JObject originalDetailJObject = JObject.Parse(FensaTix.Utility.VariableExtension.Serialize(originalDetail));
            JObject newDetailsJObject = JObject.Parse(FensaTix.Utility.VariableExtension.Serialize(GetDetailEntity()).ToString());
            // Id is dropped from both sides because the freshly built entity never sets it, and
            // only the detail values should be compared.
            originalDetailJObject.Remove("Id");
            newDetailsJObject.Remove("Id");
            List<string> lobs = LoggingUtility.GetOldToNewValueString(originalDetailJObject, newDetailsJObject);
            // Each change entry is quoted and the entries are comma-joined, e.g. entries a and b
            // give "a","b". No changes gives an empty string.
            string result = lobs.Count > 0 ? "\"" + string.Join("\",\"", lobs) + "\"" : "";
            return result;
        }
        protected override string GetTestDetailJObjectString()
        {   
            Guid id = ComponentListRepository.GetOneBySerial(Serial).Id;
            ComputeModuleDetail originalDetail = _computeModuleDetailRepository.GetOne(id);
            // The new-value form is used when no stored row exists for this component; otherwise
            // the stored row is diffed against the current one.
            return originalDetail == null ? GetNewTestDetailJObjectString() : GetComparedTestDetailsJObjectString();
        }
        
        public override void SaveFlashingResult()
        {
            // A flashing save without a flashing payload is rejected before anything is written.
            if (FlashingResult == null)  throw new NotFoundException("Flashing Result");
            ComponentFlashingResultVM flashingResult = JsonConvert.DeserializeObject<ComponentFlashingResultVM>(FlashingResult.ToString());
            ComponentFlashingDetailRepository.Upsert(new ComponentFlashingDetail
            {
                ComponentId = ComponentListRepository.GetOneBySerial(Serial).Id,
                Image = flashingResult.Image,
                Version = "V1.0",
                Model = flashingResult.Model,
                Grade = flashingResult.Grade,
                Detail = FlashingResult.ToString(),
                LastUpdatedDateTime = DateTime.UtcNow,
                ComponentType = Type
            });

            string jobjectString = "";
            string flashingsString = GetComparedComponentJObjectString();
            // The comma is added only when the diff is non-empty, so an empty diff adds no stray
            // separator.
            if (flashingsString.IsNotNullOrEmpty()) jobjectString += flashingsString + ",";

            var comp = ComponentListRepository.GetOneBySerial(Serial);
            comp.TestStatus = TestStatus;
            // The component's grade comes from the flashing result here, not from the test result.
            comp.TestGrade = flashingResult.Grade;
            comp.LastUpdatedDateTime = DateTime.UtcNow;
            comp.LastUpdatedOdooUserId = OdooUserId;
            ComponentListRepository.Upsert(comp);

            jobjectString += "\"ComponentSerial\" : \"" + Serial + "\",";
            jobjectString += "\"Location\" : \"" + (Warehouse).ToString() + "\",";
            jobjectString += "\"UpdatedBy\" : \"" + (OdooUserId).ToString() + "\",";          
            // TestResult.Grade already holds the flashing grade if the constructor found a
            // flashing result.
            jobjectString += "\"Grade\" : \"" + TestResult.Grade + "\",";

            jobjectString += "\"Image\" : \"" + FlashingResult.Image + "\",";            
            jobjectString += "\"Model\" : \"" + FlashingResult.Model + "\",";
            jobjectString += "\"FlashingGrade\" : \"" + FlashingResult.Grade + "\"";
            // The last pair carries no trailing comma, so wrapping the pairs in braces gives a
            // complete object.
            string jobject = "{" + jobjectString + "}";
            LogAction(jobject, C.ProductFlashed);
        }
    }
}

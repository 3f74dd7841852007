using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

using FensaTix.IxviTo;
using FensaTix.FFCEnum;
using Itenso.TimePeriod;

namespace FensaTix.DomainObject.Component
{
    //This is the parent class of all component objects such as:
    //Camera, Antenna, CT, Board,
    //This class conatins the common atributes and methods for all child components.
    public partial class Component
    {
        #region properties 

        /// <summary>
        /// Protected to make sure object only can be create by using this 
        /// class not System.Component.Component.Component().
        /// </summary>
        /// 
        /// Current Serial - entered by user (The newly scanned barcode, etc)
        protected string Serial { get; set; }

        // New Serial - For Target Component (For Serial Swap)
        protected string NewSerial { get; set; }

        // Previous Serial - For Source Component (For Serial Swap)
        protected string PrevSerial { get; set; }


        //DEFINE TYPE OF COMPONENT;
        protected int Type { get; set; }

        protected string Variant { get; set; }

        protected long VariantId { get; set; }

        protected long OdooUserId { get; set; }

        protected string ComponentBatchId { get; set; }

        protected long Warehouse { get; set; }

        protected string Remark { get; set; }

        //Define the test status of the component. The test result will describe on the Grade field.
        protected long TestStatus { get; set; }

        //Define the test result of the component. The test result will describe on the Grade field.
        protected dynamic TestResult { get; set; }

        protected dynamic FlashingResult { get; set; }

        //Define if the object has been consumpted into commission;
        protected bool? IsUsed { get; set; } = false;

        //Define if the is test has been finished (Test Passed/Test Failed)
        protected bool? EndOfLife { get; set; } = false;

        protected List<OdooProductVariantVM> VariantList { get; set; }

        protected List<string> ComponentVariants { get; set; }

        protected string ClientMachineTimeZone { get; private set; }

        protected string DeviceSerial { get; set; }

        protected virtual string OdooProductName { get; }

        protected virtual string MacAddress { get; }

        protected ComponentListRepository ComponentListRepository { get; set; }

        protected ComponentBatchRepository ComponentBatchRepository { get; set; }

        protected ComponentConsumptionDetailRepository ComponentConsumptionDetailRepository { get; set; }

        protected FfcommissionRepository FfcommissionRepository { get; set; }

        protected ComponentFlashingDetailRepository ComponentFlashingDetailRepository { get; set; }

        #endregion

        /// <summary>
        /// Use for constructor injections.
        /// </summary>
        /// <param name="componentVM"></param>
        public Component(ComponentVM componentVM)
        {
            this.Serial = componentVM.ComponentSerial;
            this.NewSerial = componentVM.NewComponentSerial;
            this.Variant = componentVM.ComponentVariant;
            this.VariantId = componentVM.ComponentVariantId;
            this.Type = componentVM.ComponentType;
            this.OdooUserId = componentVM.OdooUserId;
            this.Warehouse = componentVM.Warehouse;
            this.ComponentBatchId = componentVM.ComponentBatchId;
            this.Remark = componentVM.Remark;
            this.ClientMachineTimeZone = componentVM.ClientMachineTimeZone;
            this.DeviceSerial = componentVM.DeviceSerial;
            this.FlashingResult = componentVM.FlashingResult;
            // Every instance creates its own repositories, so derived components share no
            // repository state.
            ComponentListRepository = new ComponentListRepository();
            ComponentBatchRepository = new ComponentBatchRepository();
            ComponentConsumptionDetailRepository = new ComponentConsumptionDetailRepository();
            FfcommissionRepository = new FfcommissionRepository();
            ComponentFlashingDetailRepository = new ComponentFlashingDetailRepository();
        }


        #region Validations

        /// <summary>
        /// Validate all the properties
        /// </summary>
        private void ValidateAllProperties() {

            // Variant is validated before Serial because ValidateSerial reads the prefix and
            // length rules from the matched variant. The first failing check throws, so later
            // checks never run.
            this.ValidateVariant();
            this.ValidateSerial();
            this.ValidateBatch();
            this.ValidateWarehouse();
            this.ValidateOdooUserId();
            this.ValidateClientMachineTimeZone();

        }


        /// <summary>
        /// Component Serial Validation
        /// </summary>
        private void ValidateSerial() {

            // Validation for Empty / Null Value
            if (String.IsNullOrEmpty(this.Serial)) {
                throw new InvalidSerialNumberFormatException();
            };

            // Validation for Serial Format
            OdooProductVariantVM odooProductVariant = this.VariantList.Find(f => f.Id == this.VariantId);

            // This runs before Prefix is read. Without it a variant id missing from VariantList
            // would make the prefix lookup fail with a null dereference.
            if (odooProductVariant.IsNullOrEmpty()) {
                throw new EmptyValueException("Variant ID");
            };

            string prefix = odooProductVariant.Prefix;

            //Validate 1 - Prefix

            if (this.Serial.Length < prefix.Length || this.Serial.Substring(0, prefix.Length) != prefix) {
                throw new InvalidSerialNumberFormatException(
                    odooProductVariant.Variant, 
                    prefix, 
                    odooProductVariant.AfterPrefixCount
                    );
            };

            // IndexOf returns the first match, which is 0 once the prefix check above has passed.
            // The index == 0 test below therefore repeats that check.
            int prefixIndexInSerial = this.Serial.IndexOf(prefix);

            /*Validate 2 - Check the numeric pattern after Run Number. 
             * Ex | FFC000000化化: C化化000001 --> Valid | C00000000000000: 0000000000000-- > Invalid
             */

            bool isNumeric =
                this.Serial.Substring(
                    prefixIndexInSerial + prefix.Length, 
                    this.Serial.Length - (prefixIndexInSerial + prefix.Length)
                    )
                .All(char.IsDigit);


            // Rejects a serial unless the prefix sits at index 0, every char after it is a digit
            // and the total length equals CharacterCount. With a 3-char prefix and CharacterCount
            // 10, exactly 7 digits must follow the prefix.
            if (!(prefixIndexInSerial == 0 && isNumeric) || this.Serial.Length != odooProductVariant.CharacterCount) {
                throw new InvalidSerialNumberFormatException(
                    prefix, 
                    odooProductVariant.AfterPrefixCount
                    );
            };

        }

        /// <summary>
        /// Component Variant Validation
        /// </summary>
        private void ValidateVariant() {

            // -1 marks "no variant chosen" and is rejected before any list lookup. VariantList
            // must be set before these validations run, since it is never assigned in this class.
            if (this.VariantId == -1) {
                throw new InvalidComponentVariantException();
            };

            OdooProductVariantVM odooProductVariant = this.VariantList.Find(f => f.Id == this.VariantId);

            if (odooProductVariant.IsNullOrEmpty()) {
                throw new InvalidComponentVariantException(this.Variant);
            };
        }

        /// <summary>
        /// Component Batch Validation
        /// </summary>
        private void ValidateBatch() {

            //Batch ID must not be empty.
            if (String.IsNullOrEmpty(this.ComponentBatchId)) {
                throw new EmptyValueException("ComponentBatchId");
            };

            //Batch ID input is guid
            if (!Guid.TryParse(this.ComponentBatchId, out Guid r)) {
                throw new InvalidTypeException("ComponentBatchId", this.ComponentBatchId);
            };

            //Check Guid. Not empty.
            if (r == Guid.Empty) {
                throw new InvalidTypeException("ComponentBatchId", this.ComponentBatchId);
            };

            // Check Batch ID is exist in database table ComponentBatch.
            Database.CentralServerControl.ComponentBatch componentBatch = ComponentBatchRepository.GetOne(r);

            if (componentBatch.IsNullOrEmpty()) {
                throw new InvalidTypeException("ComponentBatchId", this.ComponentBatchId);
            };
        }

        /// <summary>
        /// Component Warehouse Validation
        /// </summary>
        private void ValidateWarehouse() {
            // The cast to int[] needs WarehouseLocation to have int as its underlying type. Any
            // other underlying type throws InvalidCastException here.
            List<int> warehouseList = ((int[]) Enum.GetValues(typeof(WarehouseLocation)))
                .ToList();

            int? getWarehouseEnum = warehouseList.Where(w => w == this.Warehouse).FirstOrDefault();

            // FirstOrDefault yields 0 when no enum value matches, so 0 here means "not found". A
            // WarehouseLocation member whose value is 0 would also be rejected.
            if (getWarehouseEnum == 0) {
                throw new InvalidTypeException("Warehouse", this.Warehouse.ToString());
            }
        }

        /// <summary>
        /// Component Odoo User's Id Validation
        /// </summary>
        private void ValidateOdooUserId() {
            // Zero and negative ids are rejected, so valid ids are 1 or greater.
            if (this.OdooUserId <= 0) {
                throw new InvalidTypeException("OdooUserId", this.OdooUserId.ToString());
            }

        }

        /// <summary>
        /// Component Client Machine's TimeZone Validation
        /// </summary>
        private void ValidateClientMachineTimeZone() {
            // Only null or empty is rejected. Whether the text names a real time zone is not
            // checked.
            if (ClientMachineTimeZone.IsNullOrEmpty()) {
                throw new EmptyValueException("ClientMachineTimeZone");
            }
        }
        #endregion

        /// <summary>
        /// Check if the component is arleady consumed.
        /// </summary>
        private bool CheckIfConsumed()
        {
            bool isUsed = false;

            // The lookup uses the stored record, not this object's TestStatus, so the result
            // reflects the database state.
            ComponentList thisComponent = ComponentListRepository.GetOneBySerial(this.Serial);

            // An unknown serial throws instead of returning false, so callers must handle
            // NotFoundException separately from "not consumed".
            if (thisComponent.IsNullOrEmpty()) {
                throw new NotFoundException("Component");
            }

            ComponentConsumptionDetail componentConsumptionDetail =
                ComponentConsumptionDetailRepository.GetOneByComponentId(thisComponent.Id);

            // A part counts as consumed when its stored TestStatus is 4 or when it has any
            // consumption detail row. Either condition on its own is enough.
            if (thisComponent.TestStatus == 4 || !componentConsumptionDetail.IsNullOrEmpty()) {
                isUsed = true;
            }

            return isUsed;
        }

        private JObject GetNewComponentJObject()
        {
            JObject getComponent = new JObject();
            getComponent["ComponentSerial"] = this.Serial;
            // Numeric fields are written as strings, so the JSON record holds "5" rather than 5
            // for each of them.
            getComponent["Component"] = this.Type.ToString();
            getComponent["Variant"] = this.Variant;
            getComponent["VariantId"] = this.VariantId.ToString();
            // TestResult is read dynamically, so a runtime type with no Grade member throws
            // RuntimeBinderException. A null TestResult or null Grade gives an empty string.
            getComponent["Grade"] = (dynamic)TestResult != null && ((dynamic)TestResult).Grade != null ?
                                           ((dynamic)TestResult).Grade : "";
            // Guid.Parse throws on a malformed id, and a batch missing from the database leaves
            // GetOne's result null here. ValidateBatch checks both cases, so call it first.
            getComponent["BatchId"] = ComponentBatchRepository.GetOne(Guid.Parse(this.ComponentBatchId)).BatchId;
            getComponent["Status"] = this.TestStatus.ToString();
            getComponent["Location"] = this.Warehouse.ToString();
            getComponent["UpdatedBy"] = this.OdooUserId.ToString();

            return getComponent;
        }

       
    }
}

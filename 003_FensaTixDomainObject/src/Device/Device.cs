/*
 * Ties a device serial to its stored commissioning record, its manufacturing order's product
 * variants and the ordered stage sequence of its production line. The constructor copies the view
 * model, creates the repositories, prefers the order number and product code already stored on the
 * commissioning record, then loads the order's variants from the ERP and asks the product factory
 * for the stage sequence. Stage moves go through UpdateProductionStage, which uses
 * ReturnTestResult to block forward moves past a failed stage and creates the commissioning record
 * when a device enters the first stage. The Save methods store a graded test result and write a
 * production log. Logs are stamped with the client's local time when a time zone is known, and
 * health checks come either from a SQL repository or from a cube query API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FensaTix.Database.CentralServerControl;
using FensaTix.DomainObject.Verification;
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using FensaTix.Models;
using FensaTix.Repository;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace FensaTix.DomainObject.Device
{
    /// <summary>
    /// Domain object for one device on the production line. Subclasses can supply a product name
    /// through the virtual OdooProductName property and a stock update through DeviceStockUpdate;
    /// both do nothing in this class.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Company serial. Every commissioning lookup uses it, and a new commissioning record
        /// stores it as CompanySerial.
        /// </summary>
        public string Serial { get; set; }
        /// <summary>
        /// Chip serial. A new commissioning record stores it as Serial, and both health check
        /// sources filter on it.
        /// </summary>
        public string ChipSerial { get; set; }
        /// <summary>
        /// CompanyId and BranchId are read only by LogActivity.
        /// </summary>
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// Overwritten by SaveCalibrationDetail, SaveDepthMapDetail and SaveBabyTestDetail, then
        /// copied into each production log that LogProduction writes.
        /// </summary>
        public string Grade { get; set; }
        public string Details { get; set; }
        protected Verification.IVerification VerificationObject { get; set; }
        protected List<Database.RetailCamControlPanel.VideoSchedules> VideoScheduleList
        {
            get;
            set;
        }
        protected DateTime CommissionDateTime { get; set; }
        protected string AllocationStatus { get; set; }
        protected DateTime AllocationDateTime { get; set; }
        protected List<HealthCheck.IHealthCheck> HealthCheckList { get; set; }
        /// <summary>
        /// Copied onto the commissioning record when UpdateProductionStage creates it.
        /// </summary>
        public string Variant { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        /// <summary>
        /// Written as OdooUserId on commissioning updates and as UpdatedBy in logs.
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// Copied from the view model; stage moves read the stored commissioning record instead of
        /// this value.
        /// </summary>
        public long ProductionStage { get; set; }
        /// <summary>
        /// The constructor may replace this with the order stored on the commissioning record. When
        /// it is non-empty, it drives the variant lookup.
        /// </summary>
        public string ManufacturingOrderNumber { get; set; }
        public string ManufacturingCode { get; set; }
        public string ProductVariant { get; set; }
        /// <summary>
        /// Filled either by SetVariantListByManufacturingOrder or by SetVariantPrefixList and
        /// sorted by Variant. It stays null until one of them runs, and ValidateSerial reads its
        /// first entry.
        /// </summary>
        protected List<OdooProductVariantVM> VariantList { get; set; }
        /// <summary>
        /// Product name passed to the ERP by SetVariantPrefixList; null unless a subclass overrides
        /// it.
        /// </summary>
        protected virtual string OdooProductName
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Ordered stages of the production line. Stage moves compare positions in this list, not
        /// enum values, so a stage missing from the list has index -1.
        /// </summary>
        public virtual List<LoggingManagers.Helper.Action> ProductionLineSequence { get; set; }
        /// <summary>
        /// When null or empty, log and record times use UTC now; otherwise UTC now is converted to
        /// this zone.
        /// </summary>
        protected string ClientMachineTimeZone { get; private set; }
        protected int ProductType { get; set; }
        /// <summary>
        /// Read only by GetNewBabyTestLog.
        /// </summary>
        protected string Position { get; set; }
        /// <summary>
        /// The repositories below are created by the view model constructor. The parameterless
        /// constructor leaves them null, so objects built that way must not call methods that use a
        /// repository.
        /// </summary>
        protected FfcommissionRepository FfcommissionRepository { get; set; }
        protected FfcounterCameraHcsRepository FfcounterCameraHcsRepository { get; set; }
        protected ComponentConsumptionDetailRepository ComponentConsumptionDetailRepository { get; set; }
        protected ComponentListRepository ComponentListRepository { get; set; }
        protected DeviceCalibrationDetailRepository DeviceCalibrationDetailRepository { get; set; }
        protected DeviceDepthMapDetailRepository DeviceDepthMapDetailRepository { get; set; }
        protected DepthMapPointRepository DepthMapPointRepository { get; set; }
        protected DeviceWifiSsidDetailRepository DeviceWifiSsidDetailRepository { get; set; }
        protected DeviceBabyTestDetailRepository DeviceBabyTestDetailRepository { get; set; }
        protected MeshHubDetailsRepository MeshHubDetailsRepository { get; set; }
                /// <summary>
                /// The order of steps matters: the repositories must exist before the commissioning
                /// lookup, and the order number must be final before the variant lookup. For
                /// example, if the view model carries order "MO1" but the stored record holds
                /// "MO2", the variants and product type come from "MO2".
                /// </summary>
                public Device(DeviceVM deviceVM)
        {
            this.Serial = deviceVM.Serial;
            this.Grade = deviceVM.Grade;
            this.ChipSerial = deviceVM.ChipSerial;
            this.CompanyId = deviceVM.CompanyId;
            this.BranchId = deviceVM.BranchId;
            this.Variant = deviceVM.Variant;
            this.LastUpdatedDateTime = deviceVM.LastUpdatedDateTime;
            this.UserId = deviceVM.UserId;
            this.ManufacturingOrderNumber = deviceVM.ManufacturingOrderNumber;
            this.ManufacturingCode = deviceVM.ManufacturingCode;
            this.ProductionStage = deviceVM.ProductionStage;
            this.ProductVariant = deviceVM.ProductVariant;
            this.Details = deviceVM.Details;
            this.ClientMachineTimeZone = deviceVM.ClientMachineTimeZone;
            this.Position = deviceVM.Position;

            this.FfcommissionRepository = new FfcommissionRepository();
            this.FfcounterCameraHcsRepository = new FfcounterCameraHcsRepository();
            this.ComponentConsumptionDetailRepository = new ComponentConsumptionDetailRepository();
            this.ComponentListRepository = new ComponentListRepository();
            this.DeviceCalibrationDetailRepository = new DeviceCalibrationDetailRepository();
            this.DeviceDepthMapDetailRepository = new DeviceDepthMapDetailRepository();
            this.DepthMapPointRepository = new DepthMapPointRepository();
            this.DeviceWifiSsidDetailRepository = new DeviceWifiSsidDetailRepository();
            this.DeviceBabyTestDetailRepository = new DeviceBabyTestDetailRepository();
            // Set Manufacturing Order detail 
            var ffCommission = FfcommissionRepository.GetOneByDeviceSerial(this.Serial);

            if (ffCommission != null)
            {
                if (ffCommission.ManufacturingOrderName != null)
                {
                    this.ManufacturingOrderNumber = ffCommission.ManufacturingOrderName;
                }
                if (ffCommission.ProductCode != null)
                {
                    this.ManufacturingCode = ffCommission.ProductCode;
                }
            }

            // The product type, and with it the production line sequence, comes from the first
            // variant of the manufacturing order. Without an order (null or empty), product type 1
            // is used. The first variant is taken after sorting by Variant.
            if (!this.ManufacturingOrderNumber.IsNullOrEmpty())
            {
                SetVariantListByManufacturingOrder();
                // ProductType is taken from the first variant after sorting, and the mapping
                // defaults it to 1 when the ERP row has none.
                this.ProductType = this.VariantList.FirstOrDefault().ProductType;
                // The factory instance is built only to read the stage sequence for this product
                // type.
                var deviceTemp = Factory.ProductFactory.CreateInstance(this.ProductType);
                this.ProductionLineSequence = deviceTemp.ProductionLineSequence;
            }
            else
            {
                // In this branch the ProductType field keeps its default of 0 while the sequence
                // is taken from product type 1.
                var deviceTemp = Factory.ProductFactory.CreateInstance(1);
                this.ProductionLineSequence = deviceTemp.ProductionLineSequence;
            }
        }

        /// <summary>
        /// Leaves every member at its default, including a null ProductionLineSequence and null
        /// repositories.
        /// </summary>
        public Device()
        {

        }

        /// <summary>
        /// Runs only the serial check.
        /// </summary>
        private void ValidateProperties()
        {
            ValidateSerial();
        }

        /// <summary>
        /// Validate the Serial. Throw exception if the serial format is wrong
        /// </summary>
        public void ValidateSerial()
        {
            // The checks run in this order: the serial is non-empty, no commissioning record
            // exists for it yet, a first variant exists, and the serial matches that variant's
            // format. Example with prefix "AB" and CharacterCount 10: "AB12345678" passes,
            // "XAB1234567" fails because the prefix sits at index 1, and "AB123" fails on length.
            // AfterPrefixCount is used only to build the error. VariantList must already be
            // filled, as the constructor does when an order number is known.
            if (string.IsNullOrEmpty(this.Serial)) throw new InvalidSerialNumberFormatException();

            var existFfCommission = this.FfcommissionRepository.GetOneByDeviceSerial(this.Serial);

            if (existFfCommission != null)
            {
                throw new Exception("Device Serial already exists");
            }

            var variant = this.VariantList.FirstOrDefault();
            if (variant == null) throw new NotFoundException("Variant List");
            string prefix = variant.Prefix;
            int charcount = variant.CharacterCount;
            int afterprefixcount = variant.AfterPrefixCount;
            int indexofmatch = this.Serial.IndexOf(prefix);
            if (indexofmatch != 0 || this.Serial.Length != charcount) throw new InvalidSerialNumberFormatException(prefix, afterprefixcount);
        }

        /// <summary>
        /// Empty hook for subclasses; nothing in this class calls it.
        /// </summary>
        public virtual void DeviceStockUpdate(LoggingManagers.Helper.Action action)
        {

        }

        /// <summary>
        /// Asks the ERP for the bill of materials of ManufacturingCode. When the status is not 200,
        /// or no components are consumed, it returns without checking anything. Otherwise it throws
        /// when any consumed component is marked IsUsed while no BOM line is marked as
        /// refurbishment. Example: a BOM with no refurbishment line plus one used component throws;
        /// if any BOM line is a refurbishment, used components are accepted.
        /// </summary>
        public void CheckIsRefurbishment()
        {
            string cmd = "api/odoo/GetBomListByProductCode?productCode=" + this.ManufacturingCode;
            ApiResponse response = JsonConvert.DeserializeObject<ApiResponse>(OdooUtility.CallWebApi(cmd).ToString());
            if (response.Status == 200)
            {
                var bomlist = JsonConvert.DeserializeObject<List<ManufacturingBomListDetails>>(response.Data.ToString());
                List<ComponentConsumptionDetail> consumedComponentSerial = this.ComponentConsumptionDetailRepository.GetManyByDeviceSerial(this.Serial);
                if (consumedComponentSerial.Count > 0)
                {
                    using (CentralServerControlContext entities = new CentralServerControlContext())
                    {
                        // Loads every consumed component in one query by id, instead of one
                        // repository call per component.
                        var consumedComponentList = consumedComponentSerial.Select(c => c.ComponentId).ToList();
                        var componentListData = entities.ComponentList.Where(c => consumedComponentList.Contains(c.Id)).ToList();
                        foreach (var component in componentListData)
                        {
                            if (component.IsUsed == true && bomlist.Any(c => c.IsRefurbishment == true) == false)
                            {
                                // not allow
                                throw new Exception("Refurbished components are not allowed in new devices!");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the product code stored on the commissioning record, not the ManufacturingCode
        /// field, and throws when no record exists.
        /// </summary>
        public string GetProductCode()
        {
            var ffCommission = this.FfcommissionRepository.GetOneByDeviceSerial(this.Serial);
            if (ffCommission.IsNullOrEmpty()) throw new NotFoundException("Device");
            return ffCommission.ProductCode;
        }

        /// <summary>
        /// Throws when the list is null or empty, so callers always receive at least one variant.
        /// </summary>
        public List<OdooProductVariantVM> GetVariantPrefixList()
        {
            if (this.VariantList.IsNullOrEmpty()) throw new NotFoundException("Component Variant");
            return this.VariantList;
        }

        /// <summary>
        /// Does nothing for an empty order number, which leaves any earlier VariantList in place.
        /// The ERP rows are dynamic, so a missing member fails at run time rather than at compile
        /// time.
        /// </summary>
        protected void SetVariantListByManufacturingOrder()
        {
            if (!this.ManufacturingOrderNumber.IsNullOrEmpty())
            {
                List<dynamic> dataList = null;
                dataList = OdooUtility.GetProductDetailWithManufacturingOrder(this.ManufacturingOrderNumber);
                this.VariantList = dataList.Select(s => new OdooProductVariantVM()
                {
                    Id = s.ID,
                    Variant = s.Variant,
                    Prefix = s.Prefix,
                    CharacterCount = s.CharacterCount,
                    AfterPrefixCount = s.AfterPrefixCount,
                    ProductVariantName = s.ProductVariantName,
                    ProductType = s.ProductType ?? 1
                }).OrderBy(o => o.Variant).ToList();
            }
        }

        /// <summary>
        /// Unlike the order-based lookup, this maps only id, variant, prefix and name.
        /// CharacterCount, AfterPrefixCount and ProductType keep their defaults of 0.
        /// </summary>
        protected void SetVariantPrefixList()
        {
            List<dynamic> dataList = OdooUtility.GetProductVariantPrefixList(this.OdooProductName);
            this.VariantList = dataList.Select(s => new OdooProductVariantVM()
            {
                Id = s.ID,
                Variant = s.Variant,
                Prefix = s.Prefix,
                ProductVariantName = s.ProductVariantName
            }).OrderBy(o => o.Variant).ToList();
        }

        /// <summary>
        /// Reads the stage from the stored record, not from the ProductionStage field.
        /// </summary>
        public long GetProductionStage()
        {
            var productionStage = FfcommissionRepository.GetOneByDeviceSerial(this.Serial).ProductionStage;
            return productionStage;
        }

        /// <summary>
        /// Decides whether the stage a device is in has passed. Only a grade of exactly "F" fails.
        /// A missing record or grade (null), any other grade, the listed stages with no grade
        /// check, and any stage with no case all give true. For example, CalibrationTest with grade
        /// "B" gives true, and with "F" gives false.
        /// </summary>
        public bool ReturnTestResult(int CurrentProductionStage, string deviceSerial)
        {
            CentralServerControlContext entities = new CentralServerControlContext();

            var test = true;
            var _dataResult = "";

            switch (CurrentProductionStage)
            {
                // These stages have no stored grade to check, so they always count as passed.
                case (int)LoggingManagers.Helper.Action.AssemblyTest:
                case (int)LoggingManagers.Helper.Action.CameraFlexTest:
                case (int)LoggingManagers.Helper.Action.DisplayFlexTest:
                case (int)LoggingManagers.Helper.Action.OpticalReviewTest:
                case (int)LoggingManagers.Helper.Action.QualityControl:
                case (int)LoggingManagers.Helper.Action.RemarkPageForRepairAGrade:
                case (int)LoggingManagers.Helper.Action.RemarkPageForReturnAGrade:
                case (int)LoggingManagers.Helper.Action.UpdatePassField:
                case (int)LoggingManagers.Helper.Action.RepairRemark:
                case (int)LoggingManagers.Helper.Action.ReturnRemark:
                    test = true;
                    break;
                case (int)LoggingManagers.Helper.Action.StagingTest:
                    // Only the first matching row's grade is read, with no ordering applied.
                    _dataResult = entities.DeviceHardwareTestDetail.Where(deviceHardwareTestDetail => deviceHardwareTestDetail.DeviceSerial == deviceSerial).Select(deviceHardwareTestDetail => deviceHardwareTestDetail.Grade).FirstOrDefault();
                    if (_dataResult == "F")
                    {
                        test = false;
                    }
                    else
                    {
                        test = true;
                    }
                    break;
                case (int)LoggingManagers.Helper.Action.FinalQC:
                    _dataResult = entities.DeviceFinalQcdetail.Where(deviceFinalQCDetail => deviceFinalQCDetail.DeviceSerial == deviceSerial).Select(deviceFinalQCDetail => deviceFinalQCDetail.Grade).FirstOrDefault();
                    if (_dataResult == "F")
                    {
                        test = false;
                    }
                    else
                    {
                        test = true;
                    }
                    break;
                // The Grading stage reads the grade stored on the commissioning record. A new
                // record starts with a null grade, so this stage passes until a grade is set.
                case (int)LoggingManagers.Helper.Action.Grading:
                    var ffCommission = FfcommissionRepository.GetOneByDeviceSerial(deviceSerial);
                    _dataResult = ffCommission.Grade;
                    if (_dataResult == "F")
                    {
                        test = false;
                    }
                    else
                    {
                        test = true;
                    }
                    break;
                case (int)LoggingManagers.Helper.Action.CalibrationTest:
                    _dataResult = entities.DeviceCalibrationDetail.Where(deviceCalibrationDetail => deviceCalibrationDetail.DeviceSerial == deviceSerial).Select(deviceCalibrationDetail => deviceCalibrationDetail.Grade).FirstOrDefault();
                    if (_dataResult == "F")
                    {
                        test = false;
                    }
                    else
                    {
                        test = true;
                    }
                    break;
                case (int)LoggingManagers.Helper.Action.DepthMapTest:
                    _dataResult = entities.DeviceDepthMapDetail.Where(deviceDepthMapDetail => deviceDepthMapDetail.DeviceSerial == deviceSerial).Select(deviceDepthMapDetail => deviceDepthMapDetail.Grade).FirstOrDefault();
                    if (_dataResult == "F")
                    {
                        test = false;
                    }
                    else
                    {
                        test = true;
                    }
                    break;
                case (int)LoggingManagers.Helper.Action.BabyTest:
                    _dataResult = entities.DeviceBabyTestDetail.Where(deviceBabyTestDetail => deviceBabyTestDetail.DeviceSerial == deviceSerial).Select(deviceBabyTestDetail => deviceBabyTestDetail.Grade).FirstOrDefault();
                    if (_dataResult == "F")
                    {
                        test = false;
                    }
                    else
                    {
                        test = true;
                    }
                    break;
            }
            return test;
        }



        /// <summary>
        /// For a device that already has a record, it moves the stored stage. For a new device, it
        /// creates the record at the first stage and binds it to the manufacturing order. Either
        /// way, it writes a production log for the stage that was set.
        /// </summary>
        public void UpdateProductionStage(long newProductionStage, bool revertBackToAssembly = false, string messageLog = "")
        {
            if (this.ProductionLineSequence.IsNullOrEmpty()) throw new EmptyValueException("Device Production Line");

            Database.RetailCamControlPanel.Ffcommissions ffCommission = this.FfcommissionRepository.GetOneByDeviceSerial(this.Serial);
            LoggingManagers.Helper.Action eventsToConvert;
            if (ffCommission != null)
            {
                // The current stage comes from the stored record, so the in-memory ProductionStage
                // value plays no part here.
                LoggingManagers.Helper.Action currentStage = (LoggingManagers.Helper.Action)ffCommission.ProductionStage;
                int currentStageIndex = this.ProductionLineSequence.IndexOf(currentStage);
                int newStageIndex = this.ProductionLineSequence.IndexOf((LoggingManagers.Helper.Action)newProductionStage);
                // Without a revert, the current stage must be in the sequence, and a forward move
                // may cover at most one step; staying put or moving back any number of steps is
                // allowed. Example with sequence [A,B,C,D] and current B (index 1): C (2) and A
                // (0) pass, while D (3) throws.
                if (!revertBackToAssembly)
                {
                    if (currentStageIndex == -1) throw new InvalidProductionStageException();
                    else if (newStageIndex > currentStageIndex && newStageIndex - currentStageIndex > 1) throw new SkipProductionStageException(currentStage.GetEnumDescription());
                }
                else
                {
                    // A revert ignores newProductionStage and always targets the first stage,
                    // skipping the position checks.
                    newStageIndex = 0;
                }
                // A failed current stage blocks only forward moves; moving back or staying at the
                // same index is still allowed, so a failed device can be sent back for rework.
                if (this.ReturnTestResult((int)ffCommission.ProductionStage, this.Serial) == false && newStageIndex > currentStageIndex)
                {
                    throw new Exception("Unable to proceed as the current stage is failed!");
                }
                // The stage written is read from the sequence by index, which is why a revert
                // stores the first stage rather than the requested one.
                eventsToConvert = this.ProductionLineSequence[newStageIndex];
                ffCommission.ProductionStage = (long)eventsToConvert;
                ffCommission.OdooUserId = this.UserId;
                ffCommission.UpdatedDateTime = DateTime.UtcNow;
                this.FfcommissionRepository.Upsert(ffCommission);
            }
            else
            {
                // A device without a record may enter only the first stage of its line.
                if (newProductionStage != (int)this.ProductionLineSequence[0]) throw new SkipProductionStageException();
                eventsToConvert = (LoggingManagers.Helper.Action)newProductionStage;
                var currentDateTime = DateTime.UtcNow;
                // New records start with fixed network, time and server settings, the chip serial
                // as Serial, the company serial as CompanySerial and a null grade.
                var newFfCommission = new Database.RetailCamControlPanel.Ffcommissions()
                {
                    IsDhcp = true,
                    Dns1 = "8.8.8.8",
                    Dns2 = "8.8.4.4",
                    ServerAddress = "http://device-server.example",
                    IsNtp = true,
                    Ntpserver = "internationalNTP",
                    TimeZone = "UTC",
                    Port = 80,
                    CameraDegree = 100,
                    CreatedDateTime = currentDateTime,
                    UpdatedDateTime = currentDateTime,
                    ReturnDate = new DateTime(1990, 1, 1, 0, 0, 0),
                    RepairRemarkDate = new DateTime(1990, 1, 1, 0, 0, 0),
                    DefaultDuration = 1,
                    Serial = this.ChipSerial,
                    CompanySerial = this.Serial,
                    Variant = this.Variant,
                    ProductionStage = (long)eventsToConvert,
                    Warehouse = "KL",
                    OdooUserId = this.UserId,
                    Grade = null,
                    Remark = "Assembly"
                };
                FfcommissionRepository.Create(newFfCommission);
                // Must run after Create, because it re-reads the record just stored to write the
                // order name and product code onto it.
                BindToManufacturingOrder();
            }

            // The action logged is the stage actually stored, which differs from the request after
            // a revert.
            LogProduction(eventsToConvert, messageLog);
        }

        /// <summary>
        /// Makes one component lookup per consumed entry and keeps the repository's order. Only a
        /// null serial is rejected; an empty one passes the check.
        /// </summary>
        public List<string> GetConsumedComponentSerialList()
        {
            var returnDataList = new List<string>();
            if (Serial.IsNull()) throw new EmptyValueException("Device Serial");
            var componentConsumptionDetailList = ComponentConsumptionDetailRepository.GetManyByDeviceSerial(this.Serial);
            foreach (var componentConsumptionDetail in componentConsumptionDetailList)
            {
                var componentSerial = ComponentListRepository.GetOneByComponentId(componentConsumptionDetail.ComponentId).ComponentSerial;
                returnDataList.Add(componentSerial);
            }

            return returnDataList;
        }

        /// <summary>
        /// Copies the in-memory order number, product code and user onto the stored record, and
        /// throws when the device has no record.
        /// </summary>
        public void BindToManufacturingOrder()
        {
            var ffCommission = FfcommissionRepository.GetOneByDeviceSerial(Serial);
            if (ffCommission.IsNullOrEmpty()) throw new NotFoundException("Device");
            ffCommission.ManufacturingOrderName = ManufacturingOrderNumber;
            ffCommission.ProductCode = ManufacturingCode;
            ffCommission.UpdatedDateTime = DateTime.UtcNow;
            ffCommission.OdooUserId = UserId;
            FfcommissionRepository.Upsert(ffCommission);
        }



        /// <summary>
        /// Grade is set before logging so that the production log carries the new grade.
        /// ReturnTestResult reads the CalibrationTest grade from the DeviceCalibrationDetail set by
        /// device serial.
        /// </summary>
        public virtual void SaveCalibrationDetail(DeviceCommonTestResult calibrationTestResult)
        {
            this.Grade = calibrationTestResult.Grade;
            var deviceCalibrationDetail = new DeviceCalibrationDetail()
            {
                DeviceSerial = this.Serial,
                Grade = this.Grade
            };
            DeviceCalibrationDetailRepository.Upsert(deviceCalibrationDetail);
            LogProduction(LoggingManagers.Helper.Action.NewCalibration, "");
        }

        public DeviceCommonTestResult GetCalibrationDetail()
        {
            var deviceCalibrationDetail = DeviceCalibrationDetailRepository.GetOne(Serial);
            if (deviceCalibrationDetail.IsNullOrEmpty()) throw new NotFoundException("Device Calibration Detail");
            return new DeviceCommonTestResult()
            {
                Grade = deviceCalibrationDetail.Grade
            };
        }

        /// <summary>
        /// Replaces the full point set. Existing points for the serial are deleted first, then each
        /// new point is inserted one at a time. An empty PointList therefore leaves no points, and
        /// GetDepthMapDetail will then throw. The log detail is the whole serialized test result.
        /// </summary>
        public void SaveDepthMapDetail(DeviceDepthMapTestResult depthMapTestResult)
        {
            this.Grade = depthMapTestResult.Grade;
            var deviceDepthMapDetail = new DeviceDepthMapDetail()
            {
                DeviceSerial = this.Serial,
                Grade = this.Grade
            };
            DeviceDepthMapDetailRepository.Upsert(deviceDepthMapDetail);

            var depthPointList = DepthMapPointRepository.GetList(Serial);
            if (depthPointList.Count > 0) DepthMapPointRepository.DeleteAllBySerial(Serial);
            foreach (var point in depthMapTestResult.PointList)
            {
                var depthMapPoint = new DepthMapPoint()
                {
                    DeviceSerial = Serial,
                    Target = point.Target,
                    Difference = point.Difference
                };
                DepthMapPointRepository.Insert(depthMapPoint);
            }
            LogProduction(LoggingManagers.Helper.Action.NewDepthMap, depthMapTestResult.Serialize());
        }

        /// <summary>
        /// Needs both the detail record and at least one point; either one missing throws
        /// NotFoundException.
        /// </summary>
        public DeviceDepthMapTestResult GetDepthMapDetail()
        {
            var deviceDepthMapDetail = DeviceDepthMapDetailRepository.GetOne(Serial);
            if (deviceDepthMapDetail.IsNullOrEmpty()) throw new NotFoundException("Device Depth Map Detail");
            var depthMapPointList = DepthMapPointRepository.GetList(Serial);
            if (depthMapPointList.Count == 0) throw new NotFoundException("Device Depth Map Point List");
            var point = new List<DeviceDepthMapPoint>();
            foreach (var depthPoint in depthMapPointList)
            {
                point.Add(new DeviceDepthMapPoint()
                {
                    Target = depthPoint.Target,
                    Difference = depthPoint.Difference
                });
            }
            return new DeviceDepthMapTestResult()
            {
                PointList = point,
                Grade = deviceDepthMapDetail.Grade
            };
        }

        /// <summary>
        /// A null Detail is stored and logged as an empty string; otherwise it is serialized to
        /// JSON. The ERP receives a baby test log whose BBTestSuccess is true only for grade "A".
        /// Grade "B", for example, is reported as unsuccessful there, even though ReturnTestResult
        /// treats it as a pass.
        /// </summary>
        public virtual void SaveBabyTestDetail(DeviceBabyTestResult deviceBabyTestResult, string warehouse = "")
        {
            this.Grade = deviceBabyTestResult.Grade;
            var deviceBBTestDetail = new DeviceBabyTestDetail()
            {
                DeviceSerial = Serial,
                Grade = Grade,
                Detail = deviceBabyTestResult.Detail == null ? "" : JsonConvert.SerializeObject(deviceBabyTestResult.Detail)
            };

            this.DeviceBabyTestDetailRepository.Upsert(deviceBBTestDetail);
            LogProduction(LoggingManagers.Helper.Action.NewResult, deviceBabyTestResult.Detail == null ? "" : JsonConvert.SerializeObject(deviceBabyTestResult.Detail));
            var list = new List<ActionLogViewModel>()
            {
               new ActionLogViewModel()
               {
                   Serial = Serial,
                   IsBBTestLog = true,
                   Warehouse = warehouse,
                   BBTestSuccess=Grade == "A" ? true : false
               }
            };
            OdooUtility odooUtility = new OdooUtility();
            odooUtility.UpsertDeviceSerial(list);
            odooUtility.UpsertDeviceSerial(list);
        }

        /// <summary>
        /// Unlike the other Save methods, this leaves the Grade field untouched. It writes its own
        /// log with the test grade and Details, computing the local time separately for the record
        /// and for the log.
        /// </summary>
        public void SaveWifiSsidDetails(DeviceCommonTestResult deviceCommonTestResult)
        {
            var wifiSsidDetail = new DeviceWifiSsidDetail()
            {
                Serial = this.Serial,
                Grade = deviceCommonTestResult.Grade,
                Details = this.Details,
                UploadedDateTime = this.ClientMachineTimeZone.IsNullOrEmpty() ? DateTime.UtcNow : TORTELIOUtility.GetLocalDateTime(DateTime.UtcNow, this.ClientMachineTimeZone)
            };
            DeviceWifiSsidDetailRepository.Upsert(wifiSsidDetail);

            var wifiSsidLog = new DeviceProductionLog()
            {
                Action = LoggingManagers.Helper.Action.WifiSsidCheck,
                CompanySerial = this.Serial,
                Grade = deviceCommonTestResult.Grade,
                ActionDetails = this.Details,
                UpdatedBy = this.UserId,
                UploadedLocalDateTime = this.ClientMachineTimeZone.IsNullOrEmpty() ? DateTime.UtcNow : TORTELIOUtility.GetLocalDateTime(DateTime.UtcNow, this.ClientMachineTimeZone)
            };
            TORTELIOUtility.LoggingModule.CreateLog(wifiSsidLog);
        }

        /// <summary>
        /// Create the baby test log with the default info detail
        /// </summary>
        /// <returns></returns>
        public JObject GetNewBabyTestLog()
        {
            var checkLog = new JObject()
            {
                ["Position"] = Position
            };
            return checkLog;
        }

        /// <summary>
        /// Uses whatever Grade the object holds at call time, so callers that change the grade must
        /// set it before logging.
        /// </summary>
        public void LogProduction(LoggingManagers.Helper.Action action, string actionDetails)
        {
            var productionLog = new DeviceProductionLog()
            {
                Action = action,
                ActionDetails = actionDetails,
                CompanySerial = this.Serial,
                Grade = this.Grade,
                UpdatedBy = this.UserId,
                UploadedLocalDateTime = this.ClientMachineTimeZone.IsNullOrEmpty() ? DateTime.UtcNow : TORTELIOUtility.GetLocalDateTime(DateTime.UtcNow, this.ClientMachineTimeZone)
            };
            TORTELIOUtility.LoggingModule.CreateLog(productionLog);
        }

        /// <summary>
        /// When updatedByUserId is given, it replaces UserId as the updater. The log also carries
        /// the chip serial and the company and branch ids.
        /// </summary>
        public void LogActivity(LoggingManagers.Helper.Action action, string actionDetails, long? updatedByUserId = null)
        {
            var activityLog = new DeviceActivityLog()
            {
                Action = action,
                ActionDetails = actionDetails,
                ChipsetSerial = this.ChipSerial,
                CompanySerial = this.Serial,
                UpdatedBy = updatedByUserId == null ? this.UserId : updatedByUserId.Value,
                CompanyId = this.CompanyId,
                BranchId = this.BranchId,
                UploadedLocalDateTime = this.ClientMachineTimeZone.IsNullOrEmpty() ? DateTime.UtcNow : TORTELIOUtility.GetLocalDateTime(DateTime.UtcNow, this.ClientMachineTimeZone)
            };
            TORTELIOUtility.LoggingModule.CreateLog(activityLog);
        }

        /// <summary>
        /// The time range strings are passed through unchanged and filtered together with the chip
        /// serial.
        /// </summary>
        private List<Database.RetailCamControlPanel.FfcounterCameraHcs> GetSQLHealthCheckList(string startDateTime, string endDateTime)
        {
            var fcHealthCheckList = FfcounterCameraHcsRepository.GetAllByTimeRangeAndChipSerial(startDateTime, endDateTime, ChipSerial);

            return fcHealthCheckList;
        }

        /// <summary>
        /// Builds a cube query that filters the health check table on the chip serial, orders rows
        /// by time in ascending order, returns four columns and limits UTC upload time to the given
        /// range at one-second granularity. An error field in the response is thrown as an
        /// exception. Each row is projected to an object with the four values, read by their
        /// table-qualified member names.
        /// </summary>
        private List<dynamic> GetDruidHealthCheckList(string startDateTime, string endDateTime)
        {
            // Rejects an empty chip serial before any remote call is made.
            if (ChipSerial.IsNullOrEmpty()) throw new NotFoundException("Device with chip serial: " + ChipSerial);
            var druidDeviceTable = "device_health_check_log";
            var healthCheckInfo = druidDeviceTable + ".HealthCheckInfo";
            var healthCheckType = druidDeviceTable + ".HealthCheckType";
            var uploadedLocalDateTime = druidDeviceTable + ".UploadedLocalDateTime";
            var uploadedUTCDateTime = druidDeviceTable + ".UploadedUTCDateTime";
            var time = druidDeviceTable + ".Time";
            var cameraSerial = druidDeviceTable + ".Serial";
            var cubeQuery = new CubeQuery()
            {
                order = new List<List<string>>()
                {
                    new List<string>()
                    {
                        time,
                        "asc"
                    }
                },
                filters = new List<object>()
                {
                    new
                    {
                        member = cameraSerial,
                        @operator = "equals",
                        values = new List<string>()
                        {
                            this.ChipSerial
                        }
                    }
                },
                dimensions = new List<string>()
                {
                    healthCheckInfo, healthCheckType, uploadedLocalDateTime,uploadedUTCDateTime
                },
                timeDimensions = new List<object>()
                {
                    new
                    {
                        dimension = uploadedUTCDateTime,
                        dateRange = new List<string>()
                        {
                           startDateTime,
                           endDateTime
                       },
                       granularity = "second"
                    }
                },
                measures = new List<string>()
                {
                },
                limit = 0
            };
            var response = JsonConvert.DeserializeObject<dynamic>(CubeUtility.CallApi(cubeQuery).ToString());
            if (response.error != null) throw new Exception(response.error.ToString());
            var resultList = new List<dynamic>();
            foreach (var data in response.data)
            {
                resultList.Add(new
                {
                    healthCheckInfo = data[healthCheckInfo],
                    healthCheckType = data[healthCheckType],
                    uploadedLocalDateTime = data[uploadedLocalDateTime],
                    uploadedUTCDateTime = data[uploadedUTCDateTime],
                });
            }
            return resultList;
        }

        /// <summary>
        /// Source 1 reads the SQL repository and source 2 the cube API; any other value returns
        /// null. The return type is object because the two sources give lists of different element
        /// types.
        /// </summary>
        public object GetHealthCheckList(string startDateTime, string endDateTime, int source)
        {
            object fcCameraHealthcheckListDataResult = null;
            switch (source)
            {
                case 1:
                    fcCameraHealthcheckListDataResult = this.GetSQLHealthCheckList(startDateTime, endDateTime);
                    break;
                case 2:
                    fcCameraHealthcheckListDataResult = this.GetDruidHealthCheckList(startDateTime, endDateTime);
                    break;
            }
            return fcCameraHealthcheckListDataResult;
        }

        /// <summary>
        /// Marks the device as ready stock in the ERP system first. Only after that succeeds does
        /// it log the stock-in and advance the stage. A status other than 200 throws before
        /// anything is logged locally, and so does a device that may not move to StockIn.
        /// </summary>
        public ApiResponse DeviceStockIn()
        {
            // The stage rules of UpdateProductionStage below, checked before the ERP is told: a
            // stored stage in the line, StockIn at most one stage on, and that stage passed.
            var ffCommission = this.FfcommissionRepository.GetOneByDeviceSerial(this.Serial);
            // -1 here means either no record or a stored stage that is not in the sequence; both
            // lead to the throw below.
            int currentStageIndex = ffCommission == null ? -1 : this.ProductionLineSequence.IndexOf((LoggingManagers.Helper.Action)ffCommission.ProductionStage);
            int stockInIndex = this.ProductionLineSequence.IndexOf(LoggingManagers.Helper.Action.StockIn);
            // Because && binds tighter than ||, the failed-test check applies only when StockIn
            // lies ahead of the current stage. Short-circuiting ensures ffCommission is never read
            // when it is null. Example: if the current stage is FinalQC directly before StockIn
            // and its grade is "F", the method throws.
            if (currentStageIndex == -1 || stockInIndex - currentStageIndex > 1 || stockInIndex > currentStageIndex && this.ReturnTestResult((int)ffCommission.ProductionStage, this.Serial) == false)
                throw ffCommission == null ? new SkipProductionStageException() : new SkipProductionStageException(((LoggingManagers.Helper.Action)ffCommission.ProductionStage).GetEnumDescription());

            var method = Method.GET;

            var condition = true;
            // A true bool gives the text "True" in the query string.
            var cmd = "api/odooactionlog/updateReadyStockByCompanySerial?companySerial=" + this.Serial + "&readyStock=" + condition.ToString();
            var res = JsonConvert.DeserializeObject<ApiResponse>(OdooUtility.CallWebApi(cmd, method).ToString());

            // Any status other than 200 stops the method before any local log or stage change.
            if (res.Status != 200) throw new NotFoundException("Device Stock In");

            // This ProductionStageStockIn log comes before the stage update, which then writes its
            // own StockIn log, so one stock-in leaves two production logs.
            var productionLog = new DeviceProductionLog()
            {
                Action = LoggingManagers.Helper.Action.ProductionStageStockIn,
                CompanySerial = this.Serial,
                UpdatedBy = this.UserId,
                UploadedLocalDateTime = this.ClientMachineTimeZone.IsNullOrEmpty() ? DateTime.UtcNow : TORTELIOUtility.GetLocalDateTime(DateTime.UtcNow, this.ClientMachineTimeZone)
            };
            TORTELIOUtility.LoggingModule.CreateLog(productionLog);

            // This uses the normal skip rules, so stock-in only succeeds when StockIn is the next
            // stage, the current one, or an earlier one in the sequence; they were checked above,
            // before the ERP update.
            UpdateProductionStage((long)LoggingManagers.Helper.Action.StockIn, false);

            // Returns the ERP response, so the caller sees its status and data.
            return res;
        }
    }
}

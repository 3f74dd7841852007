/*
 * Holds plain data classes for a component-tracking and server-management store read through
 * Entity Framework Core, mostly one class per stored row shape. ComponentList is the hub: a
 * ComponentBatch holds many of them, and detail classes such as PowerBoardDetail or
 * ComputeModuleFlashingDetail point back to one through a ComponentId value plus a Component
 * reference. The ListView classes flatten one component together with its batch id, fault category
 * names and the fields of one detail row; their detail fields are nullable, so a component with no
 * detail row still fits. Constructors that seed collections with empty HashSets let callers add
 * children to a new object without a null check.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database.CentralServerControl
{
    /// <summary>
    /// Groups components under a human-facing BatchId string, while the Guid Id is the value
    /// ComponentList.ComponentBatchId refers to.
    /// </summary>
    public class ComponentBatch
    {
        public ComponentBatch()
        {
            // Starting with an empty set means a freshly built batch can accept Add calls at once,
            // and a HashSet ignores a second Add of the same instance.
            ComponentList = new HashSet<ComponentList>();
        }

        public Guid Id { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Declared virtual so Entity Framework Core can override it with a lazy-loading proxy when
        /// that feature is turned on; without it the set stays as the caller or an explicit load
        /// leaves it.
        /// </summary>
        public virtual ICollection<ComponentList> ComponentList { get; set; }
    }

    /// <summary>
    /// Ties a device serial and an occurrence time to a component.
    /// </summary>
    public class ComponentConsumptionDetail
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, unlike ComponentId on the other detail classes in this file, so a row may
        /// exist with no component; Component is then null as well.
        /// </summary>
        public Guid? ComponentId { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime? OccurredDateTime { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    public class ComponentFlashingDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public string Image { get; set; }
        public string Version { get; set; }
        public string Model { get; set; }
        public string Grade { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public string Detail { get; set; }
        /// <summary>
        /// Nullable long, whereas ComponentList.ComponentType is a non-nullable long, so a row here
        /// may leave the type unset.
        /// </summary>
        public long? ComponentType { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    /// <summary>
    /// One tracked component, keyed by a Guid and carrying its serial, test grade and status,
    /// warehouse, variant, fault categories and flags; the thirteen collections hold the related
    /// detail rows of each kind.
    /// </summary>
    public class ComponentList
    {
        /// <summary>
        /// Every collection starts empty, so detail rows can be added to a new component before it
        /// is saved; a collection is null afterwards only if a caller assigns null.
        /// </summary>
        public ComponentList()
        {
            BodyCaseDetail = new HashSet<BodyCaseDetail>();
            CameraBoardDetail = new HashSet<CameraBoardDetail>();
            CameraBoardMisc = new HashSet<CameraBoardMisc>();
            ComponentConsumptionDetail = new HashSet<ComponentConsumptionDetail>();
            ComponentFlashingDetail = new HashSet<ComponentFlashingDetail>();
            ComputeModuleDetail = new HashSet<ComputeModuleDetail>();
            ComputeModuleFlashingDetail = new HashSet<ComputeModuleFlashingDetail>();
            FfcMiniBoardDetail = new HashSet<FfcMiniBoardDetail>();
            IoBoardDetail = new HashSet<IoBoardDetail>();
            PowerBoardDetail = new HashSet<PowerBoardDetail>();
            RgbBoardDetail = new HashSet<RgbBoardDetail>();
            SpaceSenseBoardDetail = new HashSet<SpaceSenseBoardDetail>();
            TofBoardDetail = new HashSet<TofBoardDetail>();
        }

        public Guid Id { get; set; }
        public string ComponentSerial { get; set; }
        /// <summary>
        /// Nullable, so a component may have no recorded update time; the list views carry it as
        /// DateTime? as well.
        /// </summary>
        public DateTime? LastUpdatedDateTime { get; set; }
        /// <summary>
        /// A non-nullable long, so a new object holds 0 here until a user id is assigned.
        /// </summary>
        public long LastUpdatedOdooUserId { get; set; }
        /// <summary>
        /// Held as long here but as int? on ComponentMainFaultyCategories, so matching the two
        /// needs a widening conversion and a null check.
        /// </summary>
        public long ComponentType { get; set; }
        /// <summary>
        /// Optional link to ComponentBatch.Id; when null the ComponentBatch navigation is null too.
        /// </summary>
        public Guid? ComponentBatchId { get; set; }
        public string TestGrade { get; set; }
        public long TestStatus { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Both a variant text and a numeric variant id are kept; nothing in this class keeps the
        /// two in step.
        /// </summary>
        public string ComponentVariant { get; set; }
        public long? ComponentVariantId { get; set; }
        /// <summary>
        /// These ints match ComponentMainFaultyCategories.Id and ComponentSubFaultyCategories.Id
        /// but have no navigation property, so the category names must be fetched separately, which
        /// is what CategoryName and SubCategoryName on the list views carry.
        /// </summary>
        public int? ComponentMainFaultyCategoryId { get; set; }
        public int? ComponentSubFaultyCategoryId { get; set; }
        public string Tag { get; set; }
        public string PreviousSerial { get; set; }
        /// <summary>
        /// Initialised to false rather than left null, so a new component reads as not used and not
        /// at end of life; null is still possible if a caller assigns it.
        /// </summary>
        public bool? IsUsed { get; set; } = false;
        public bool? EndOfLife { get; set; } = false;
        public virtual ComponentBatch ComponentBatch { get; set; }
        public virtual ICollection<BodyCaseDetail> BodyCaseDetail { get; set; }
        public virtual ICollection<CameraBoardDetail> CameraBoardDetail { get; set; }
        public virtual ICollection<CameraBoardMisc> CameraBoardMisc { get; set; }
        public virtual ICollection<ComponentConsumptionDetail> ComponentConsumptionDetail { get; set; }
        public virtual ICollection<ComponentFlashingDetail> ComponentFlashingDetail { get; set; }
        public virtual ICollection<ComputeModuleDetail> ComputeModuleDetail { get; set; }
        public virtual ICollection<ComputeModuleFlashingDetail> ComputeModuleFlashingDetail { get; set; }
        public virtual ICollection<FfcMiniBoardDetail> FfcMiniBoardDetail { get; set; }
        public virtual ICollection<IoBoardDetail> IoBoardDetail { get; set; }
        public virtual ICollection<PowerBoardDetail> PowerBoardDetail { get; set; }
        public virtual ICollection<RgbBoardDetail> RgbBoardDetail { get; set; }
        public virtual ICollection<SpaceSenseBoardDetail> SpaceSenseBoardDetail { get; set; }
        public virtual ICollection<TofBoardDetail> TofBoardDetail { get; set; }
    }

    /// <summary>
    /// Top level of a two-level fault category list, with an optional component type and an
    /// optional visibility flag.
    /// </summary>
    public class ComponentMainFaultyCategories
    {
        public int Id { get; set; }
        public string CategoryName { get; set; }
        public bool? IsVisible { get; set; }
        public int? ComponentType { get; set; }
    }

    /// <summary>
    /// Links to a batch through the BatchId text rather than the ComponentBatch Guid, so matching a
    /// batch goes through ComponentBatch.BatchId.
    /// </summary>
    public class ComponentStockReview
    {
        public long Id { get; set; }
        public string BatchId { get; set; }
        public long? ProductId { get; set; }
        public int? QtyMissing { get; set; }
        public long? OdooUserId { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// MainCategoryId holds the Id of a ComponentMainFaultyCategories row as a plain nullable int
    /// with no navigation property, so a null value leaves the sub category without a parent.
    /// </summary>
    public class ComponentSubFaultyCategories
    {
        public int Id { get; set; }
        public string SubCategoryName { get; set; }
        public bool? IsVisible { get; set; }
        public int? MainCategoryId { get; set; }
    }

    /// <summary>
    /// Holds one firmware version string for a component; ComputeModuleListView mirrors its Id and
    /// value in ComputeModuleDetailId and FlashedFirmwareVersion.
    /// </summary>
    public class ComputeModuleDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public string FlashedFirmwareVersion { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    public class ComputeModuleFlashingDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public string Image { get; set; }
        public string Version { get; set; }
        public string Model { get; set; }
        public string Grade { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public string Detail { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    /// <summary>
    /// A flat read shape with no navigation properties, combining ComponentList columns with
    /// category names, the batch text and one ComputeModuleDetail row; it has no property named Id
    /// or ComputeModuleListViewId, so EF Core's naming convention finds no key for it.
    /// </summary>
    public  class ComputeModuleListView
    {
        public Guid ComponentId { get; set; }
        public string ComponentSerial { get; set; }
        public long LastUpdatedOdooUserId { get; set; }
        public long ComponentType { get; set; }
        public Guid? ComponentBatchId { get; set; }
        public string TestGrade { get; set; }
        public long TestStatus { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        public string ComponentVariant { get; set; }
        public long? ComponentVariantId { get; set; }
        public int? ComponentMainFaultyCategoryId { get; set; }
        public int? ComponentSubFaultyCategoryId { get; set; }
        public string Tag { get; set; }

        public string CategoryName { get; set; }

        public string SubCategoryName { get; set; }

        public string BatchId { get; set; }
        /// <summary>
        /// Nullable even though ComputeModuleDetail.Id is not, so a component without a detail row
        /// yields null here rather than an empty Guid.
        /// </summary>
        public Guid? ComputeModuleDetailId { get; set; }

        public string FlashedFirmwareVersion{ get; set; }
}

    /// <summary>
    /// Stores a dashboard definition as a string together with a caption and a Guid kept as text,
    /// so the Guid is not checked for format.
    /// </summary>
    public  class DashboardReportStorages
    {
        public long Id { get; set; }
        public string Dashboard { get; set; }
        public string Caption { get; set; }
        public string DashboardGuid { get; set; }
        public bool? Template { get; set; }
        public string StorageType { get; set; }
        public bool? IsPublish { get; set; }
    }

    /// <summary>
    /// A saved grid filter for one user; Value and ColumnOrdering are strings whose format this
    /// class does not enforce, and every bool here starts false on a new object.
    /// </summary>
    public  class DataGridFilterPanelFavourites
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public int DataGridEnum { get; set; }
        public bool IsDefault { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public bool IsDeleted { get; set; }
        public bool ShareWithAllUser { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsSystemCreated { get; set; }
        public int UserType { get; set; }
        public string ColumnOrdering { get; set; }
    }

    /// <summary>
    /// IsSync is a plain bool, so a new row starts unsynced; UpdatedDateTime stays null until a
    /// caller sets it.
    /// </summary>
    public  class DataSyncs
    {
        public long Id { get; set; }
        public string DataType { get; set; }
        public string Value { get; set; }
        public DateTime EntryDateTime { get; set; }
        public string ServerGuid { get; set; }
        public bool IsSync { get; set; }
        public string ReferenceKey { get; set; }
        public string ActionFrom { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
    }

    /// <summary>
    /// Each row ties a script to one module through ModuleId and a TargetVersion number, with the
    /// module reachable through the Module navigation.
    /// </summary>
    public class Dbscripts
    {
        public long Id { get; set; }
        public Guid ModuleId { get; set; }
        public long TargetVersion { get; set; }
        public string Dbscript { get; set; }
        public string ProcessDbscript { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string CreatedBy { get; set; }

        public long ScriptType { get; set; }
        
        public bool IsTrigger { get; set; }
        /// <summary>
        /// Nullable, so a script can carry IsTrigger without a trigger time; the two fields are set
        /// independently.
        /// </summary>
        public DateTime? TriggerDateTime { get; set; }
        
        public bool IsEditing { get; set; }

        public virtual RetailCamModules Module { get; set; }
    }

    /// <summary>
    /// One depth measurement per row, keyed by a long Id, with both values stored as doubles for a
    /// device serial.
    /// </summary>
    public class DepthMapPoint
    {
        public long Id { get; set; }
        public string DeviceSerial { get; set; }
        public double Difference { get; set; }
        public double Target { get; set; }
    }

    public class DevexpressDashboardReportQueries
    {
        public long Id { get; set; }
        public string DatasourceName { get; set; }
        public string QueryName { get; set; }
        public string QueryData { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }

    /// <summary>
    /// Has no property named Id or DeviceBabyTestDetailId, so EF Core's convention finds no key;
    /// the same holds for the other Device detail classes up to DeviceHardwareTestDetail.
    /// </summary>
    public class DeviceBabyTestDetail
    {
        public string DeviceSerial { get; set; }
        public string Grade { get; set; }
        public string Detail { get; set; }
    }

    public class DeviceCalibrationDetail
    {
        public string DeviceSerial { get; set; }
        public string Grade { get; set; }
    }

    public class DeviceDepthMapDetail
    {
        public string DeviceSerial { get; set; }
        public string Grade { get; set; }
    }

    public class DeviceFinalQcdetail
    {
        public string DeviceSerial { get; set; }
        public string Grade { get; set; }
        public string Remark { get; set; }
        public string Detail { get; set; }
    }

    public class DeviceHardwareTestDetail
    {
        public string DeviceSerial { get; set; }
        public string Grade { get; set; }
        public string Remark { get; set; }
        public string Detail { get; set; }
    }

    public class DeviceModuleFeatureLists
    {
        public DeviceModuleFeatureLists()
        {
            ModuleFeatureCompatibilities = new HashSet<ModuleFeatureCompatibilities>();
        }

        public Guid Id { get; set; }
        public string FeatureName { get; set; }

        public virtual ICollection<ModuleFeatureCompatibilities> ModuleFeatureCompatibilities { get; set; }
    }

    public class DeviceParamUpdateRequest
    {
        /// <summary>
        /// RequestId does not match EF Core's key naming convention, so the key has to be set in
        /// the model configuration; State is a nullable int with no meaning defined here.
        /// </summary>
        public Guid RequestId { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public int? State { get; set; }
        public string Remarks { get; set; }
    }

    /// <summary>
    /// Keyed on nothing by convention either; Serial is the only identifying field.
    /// </summary>
    public class DeviceWifiSsidDetail
    {
        public string Serial { get; set; }
        public string Grade { get; set; }
        public string Details { get; set; }
        public DateTime? UploadedDateTime { get; set; }
    }

    /// <summary>
    /// One server per database Guid, with its related AllServer rows gathered in a collection that
    /// starts empty.
    /// </summary>
    public class DistinctAllServer
    {
        public DistinctAllServer()
        {
            AllServer = new HashSet<AllServer>();
        }

        /// <summary>
        /// DatabaseGuid is not named Id, so EF Core's convention does not pick it as the key by
        /// itself.
        /// </summary>
        public Guid DatabaseGuid { get; set; }
        public string ServerName { get; set; }
        public long ResellerId { get; set; }
        public string Remark { get; set; }
        public DateTime? LastDbbackupDateTime { get; set; }
        public string LastDbbackupFileName { get; set; }

        public virtual ICollection<AllServer> AllServer { get; set; }
    }

    /// <summary>
    /// EntityId and EntityType are both strings, so one table can point at rows of any kind;
    /// nothing here checks that the target exists.
    /// </summary>
    public class EntityAttachments
    {
        public long Id { get; set; }
        public string EntityId { get; set; }
        public string EntityType { get; set; }
        public string AttachmentUrl { get; set; }
    }

    /// <summary>
    /// Name and value pairs grouped by a Type string; Value is nullable, so an entry may have a
    /// name with no number.
    /// </summary>
    public class Enums
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public long? Value { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// All test flags are non-nullable bools, so a new row reads every check as false until set,
    /// and AntennaStrength starts at 0.
    /// </summary>
    public class FfcMiniBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public bool IsLedLightWorking { get; set; }
        public bool IsTofWorking { get; set; }
        public bool IsHardResetWorking { get; set; }
        public int AntennaStrength { get; set; }
        public string PrimaryMacAddress { get; set; }
        public int BoardVersionId { get; set; }
        public long FirmwareVersionId { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    /// <summary>
    /// Unlike the other list views it has no fault category fields; every detail field is nullable
    /// so a component with no FfcMiniBoardDetail row maps to nulls.
    /// </summary>
    public  class FfcMiniBoardListView
    {
        public Guid ComponentId { get; set; }
        public string ComponentSerial { get; set; }
        public long LastUpdatedOdooUserId { get; set; }
        public long ComponentType { get; set; }
        public Guid? ComponentBatchId { get; set; }
        public string TestGrade { get; set; }
        public long TestStatus { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        public string ComponentVariant { get; set; }
        public long? ComponentVariantId { get; set; }

        public string BatchId { get; set; }

        public Guid? FfcMiniBoardDetailId { get; set; }

        public bool? IsLedLightWorking { get; set; }

        public bool? IsTofWorking { get; set; }

        public bool? IsHardResetWorking { get; set; }

        public int? AntennaStrength { get; set; }

        public string PrimaryMacAddress { get; set; }

        public int? BoardVersionId { get; set; }

        public long? FirmwareVersionId { get; set; }
    }

    /// <summary>
    /// CreatedUtcDateTime is a non-nullable DateTime, so a new object holds DateTime.MinValue until
    /// assigned.
    /// </summary>
    public class HotFixDetails
    {
        public Guid Id { get; set; }
        public string DeviceSerial { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
        public string Result { get; set; }
        public string HotFixFile { get; set; }
        public string Remark { get; set; }
        public long UserId { get; set; }
    }

    public class IoBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public string FlashedFirmwareVersion { get; set; }
        public virtual ComponentList Component { get; set; }
    }

    public  class IoBoardListView
    {
        public Guid ComponentId { get; set; }
        public string ComponentSerial { get; set; }
        public long LastUpdatedOdooUserId { get; set; }
        public long ComponentType { get; set; }
        public Guid? ComponentBatchId { get; set; }
        public string TestGrade { get; set; }
        public long TestStatus { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        public string ComponentVariant { get; set; }
        public long? ComponentVariantId { get; set; }
        public int? ComponentMainFaultyCategoryId { get; set; }
        public int? ComponentSubFaultyCategoryId { get; set; }
        public string Tag { get; set; }

        public string CategoryName { get; set; }

        public string SubCategoryName { get; set; }

        public string BatchId { get; set; }
        public Guid? IoBoardDetailId { get; set; }

        public string FlashedFirmwareVersion { get; set; }
    }

    /// <summary>
    /// Only a key and a component link; ComponentList has no matching collection, so this relation
    /// is reached from this side alone.
    /// </summary>
    public class IrLedBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    /// <summary>
    /// RowId does not match EF Core's key naming convention; ClickCount is an int that starts at 0
    /// on a new object.
    /// </summary>
    public class LinkShortener
    {
        public long RowId { get; set; }
        public string Url { get; set; }
        public string ShortenUrl { get; set; }
        public DateTime CreationDateTime { get; set; }
        public string Origin { get; set; }
        public int ClickCount { get; set; }
    }

    /// <summary>
    /// No key-like property; LocationCode is long? while LocationCodeParent is int?, so a parent
    /// code is limited to the int range.
    /// </summary>
    public class LocationSerp
    {
        public long? LocationCode { get; set; }
        public string LocationName { get; set; }
        public int? LocationCodeParent { get; set; }
        public string CountryIsoCode { get; set; }
        public string LocationType { get; set; }
    }

    /// <summary>
    /// Id is a string, which EF Core's convention still picks as the key, so values must be
    /// supplied by the caller rather than generated as numbers.
    /// </summary>
    public  class MeshHubDetails
    {
        public string Id { get; set; }
        public string CompanySerial { get; set; }
        public string Imei { get; set; }
        public DateTime? CreatedUtcdateTime { get; set; }
        public DateTime? LastUpdatedUtcdateTime { get; set; }
    }

    /// <summary>
    /// A plain key and value store; nothing in this class prevents two rows with the same Key.
    /// </summary>
    public class Miscellaneous
    {
        public long Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Links a feature, by FeatureId, to a firmware build and a softpatch build number; the Feature
    /// navigation points back to DeviceModuleFeatureLists.
    /// </summary>
    public class ModuleFeatureCompatibilities
    {
        public long Id { get; set; }
        public long FirmwareBuildNumber { get; set; }
        public long SoftpatchBuildNumber { get; set; }
        public Guid FeatureId { get; set; }

        public virtual DeviceModuleFeatureLists Feature { get; set; }
    }

    /// <summary>
    /// IsReleased is a long rather than a bool, so it can hold more than two states; each version
    /// row belongs to one module through ModuleId.
    /// </summary>
    public class ModuleVersions
    {
        public long Id { get; set; }
        public Guid ModuleId { get; set; }
        public string ZipFileName { get; set; }
        public long ModuleRevision { get; set; }
        public string UpdateArchiveMd5 { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool HasDbChanges { get; set; }
        public string Sqlchanges { get; set; }
        public string StoreProcScript { get; set; }
        public string ChangeLog { get; set; }
        public long IsReleased { get; set; }
        public long Platform { get; set; }
        public string Username { get; set; }
        public string Type { get; set; }
        public bool SyncToClientServer { get; set; }

        public virtual RetailCamModules Module { get; set; }
    }

    /// <summary>
    /// TotalQuantity is long while NonSerialComponentTransactions.Quantity is int, so the two
    /// differ in range.
    /// </summary>
    public class NonSerialComponents
    {
        public long Id { get; set; }
        public string  ComponentVariant { get; set; }
        public long ComponentVariantId { get; set; }
        public long TotalQuantity { get; set; }
        public string Grade { get; set; }
    }

    /// <summary>
    /// Records a quantity with a from grade and a to grade for a variant; nothing here ties it to a
    /// NonSerialComponents row or updates its TotalQuantity.
    /// </summary>
    public class NonSerialComponentTransactions
    {
        public long Id { get; set; }
        public string Stage { get; set; }
        public string ComponentVariant { get; set; }
        public long ComponentVariantId { get; set; }
        public int Quantity { get; set; }
        public string FromGrade { get; set; }
        public string ToGrade { get; set; }
        public DateTime? UpdatedUtcDateTime { get; set; }
        public long OdooUserId { get; set; }
        public string Batch { get; set; }
    }

    /// <summary>
    /// Voltage, Current and Power are stored separately, so nothing in this class keeps Power equal
    /// to Voltage times Current.
    /// </summary>
    public class PowerBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public double Voltage { get; set; }
        public double Current { get; set; }
        public double Power { get; set; }

        public virtual ComponentList Component { get; set; }
    }

    /// <summary>
    /// The three measurement fields are nullable copies of PowerBoardDetail's doubles, so a
    /// component without a power board row yields null values.
    /// </summary>
    public  class PowerBoardListView
    {
        public Guid ComponentId { get; set; }
        public string ComponentSerial { get; set; }
        public long LastUpdatedOdooUserId { get; set; }
        public long ComponentType { get; set; }
        public Guid? ComponentBatchId { get; set; }
        public string TestGrade { get; set; }
        public long TestStatus { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        public string ComponentVariant { get; set; }
        public long? ComponentVariantId { get; set; }
        public int? ComponentMainFaultyCategoryId { get; set; }
        public int? ComponentSubFaultyCategoryId { get; set; }
        public string Tag { get; set; }

        public string CategoryName { get; set; }

        public string SubCategoryName { get; set; }

        public string BatchId { get; set; }
        public Guid? PowerBoardDetailId { get; set; }

        public double? Voltage { get; set; }
        public double? Current { get; set; }
        public double? Power { get; set; }
    }

    /// <summary>
    /// OdooUserId and CreatedDateTime are nullable, so a pre-delivery record may have neither a
    /// user nor a time.
    /// </summary>
    public class PreDeliveryDetails
    {
        public Guid Id { get; set; }
        public string CompanySerial { get; set; }
        public string Grade { get; set; }
        public string Remark { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public long? OdooUserId { get; set; }
        public string Details { get; set; }
    }

    /// <summary>
    /// ComponentType is a string here, unlike the long on ComponentList, so comparing the two needs
    /// a conversion.
    /// </summary>
    public class ProductionTaskAndTargetTime
    {
        public int Id { get; set; }
        public string TaskName { get; set; }
        public int? TargetQuantity { get; set; }
        public bool? IsVisible { get; set; }
        public long? Action { get; set; }
        public string ComponentType { get; set; }
    }

    /// <summary>
    /// Serverguid is a Guid? here while ProjectManagementDetails.ServerGuid is a string, so
    /// matching rows across the two needs a conversion.
    /// </summary>
    public class ProjectHealthCheckDetail
    {
        public long Id { get; set; }
        public long? CompanyId { get; set; }
        public Guid? Serverguid { get; set; }
        public long? TechnicalAccountManager { get; set; }
        public string IssueSummary { get; set; }
        public string ActionPlan { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime WriteDate { get; set; }
    }

    public class ProjectManagementDetails
    {
        /// <summary>
        /// Marks Id as the primary key explicitly; the name alone would also match EF Core's
        /// convention.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public long Id { get; set; }

        public string ServerGuid { get; set; }
        public long BranchId { get; set; }
        public int? ResponsibleBy { get; set; }
        public string Diagnostics { get; set; }
        public string EndCustomerComment { get; set; }
        public string ServiceProviderComment { get; set; }
        public string VendorComment { get; set; }
    }

    /// <summary>
    /// ShouldInstall and IsDeleted are plain bools that start false on a new object; FileMd5 is
    /// stored as text.
    /// </summary>
    public class PythonModule
    {
        public long Id { get; set; }
        public string ModuleName { get; set; }
        public string ModuleFileName { get; set; }
        public string FileMd5 { get; set; }
        public string ModuleVersion { get; set; }
        public bool ShouldInstall { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// ServiceId does not match EF Core's key naming convention, so the key comes from model
    /// configuration; the two counters and timestamps here start at 0 and DateTime.MinValue on a
    /// new object.
    /// </summary>
    public  class RegisterServiceMonitorList
    {
        public Guid ServiceId { get; set; }
        public string DatabaseGuid { get; set; }
        public Guid ModuleGuid { get; set; }
        public bool IsThirdPartySoftware { get; set; }
        public string Type { get; set; }
        public string ServiceName { get; set; }
        public string ServiceUrl { get; set; }
        public long ProjectType { get; set; }
        public long DownCount { get; set; }
        public string OnlineRespondValue { get; set; }
        public bool NeedMonitor { get; set; }
        public DateTime LastHeartBeat { get; set; }
        public string ErrorMessage { get; set; }
        public long ServiceOfflineThreshold { get; set; }
        public string SendMessageChannelDetails { get; set; }
        public bool IsUsingDefaultSendMessageChannelDetails { get; set; }
        public bool IsUsingRcmhbapi { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsCreatedOnClientServer { get; set; }
        public DateTime CreatedDateTimeInClientServer { get; set; }

        public string JsonPathSyntax { get; set; }
        public bool RequiredAuthentication { get; set; }
        public string AccessToken { get; set; }
        /// <summary>
        /// Names ModuleGuid as the foreign-key property for the AllServer navigation, so each row's
        /// ModuleGuid value decides which AllServer row it loads.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ModuleGuid")]
        public virtual AllServer AllServer { get; set; }
    }
}

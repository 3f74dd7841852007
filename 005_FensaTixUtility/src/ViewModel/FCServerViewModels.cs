/*
 * Transport shapes for server calls. They cover data retrieval requests, metric thresholds, active
 * users, device workspaces and notes, data sync batches, device profiles, health-check logs and
 * module-feature checks. A small hierarchy builds a level with one id or many ids, then adds one
 * metric code or a list of them. HealthcheckInputVM in another file extends that hierarchy.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using System;
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class NotificationError
    {
        public string error { get; set; }
    }

    /// <summary>
    /// Type is an int and dates and interval are strings here, unlike the enum and DateTime members
    /// of DataRetrieverInputVM.
    /// </summary>
    public class DataRetrievalViewModel
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        public string MetricCode { get; set; }
        public string StartDateTime { get; set; }
        public string EndDateTime { get; set; }
        public int IntervalValue { get; set; }
        public string Interval { get; set; }
    }

    /// <summary>
    /// Takes a list of ThresholdCount values, while MetricThresholdOutput holds a single
    /// ThresholdCount with its Value.
    /// </summary>
    public class MetricThresholdInput
    {
        public Guid ServerGuid { get; set; }
        public long CompanyId { get; set; }

        public string TypeId { get; set; }
        /// <summary>
        /// Nullable, so a threshold can leave the level unset.
        /// </summary>
        public int? Type { get; set; }
        public string MetricCode { get; set; }
        public List<int> ThresholdCount { get; set; }
    }

    public class MetricThresholdOutput
    {
        public string TypeId { get; set; }
        public int? Type { get; set; }
        public string MetricCode { get; set; }
        public int ThresholdCount { get; set; }
        public double Value { get; set; }
    }

    public class ActiveUser 
    {
        public long UserID { get; set; }
        public bool isActive { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public int Target { get; set; }
    }

    public class GetDeviceInternalWorkspaceVMList 
    {
        public List<DeviceInternalWorkspaceVM> deviceInternalWorkspaceList { get; set; }
        public List<DeviceInternalWorkspaceInternalNoteVM> deviceInternalWorkspaceInternalNotesList { get; set; }

    }

    /// <summary>
    /// IsSuccessful defaults to false and Data to "", so a fresh instance reads as a failure with
    /// empty string data; Data is a string here, not an object.
    /// </summary>
    public class ResponseViewModel
    {
        public string ErrorMessage { get; set; }
        public bool IsSuccessful { get; set; } = false;
        public string Data { get; set; } = "";
    }

    /// <summary>
    /// None of the three lists is initialized, so each stays null unless set.
    /// </summary>
    public class DataSyncUpdateCentralServerVM
    {
        public List<string> ToUpdateFlagList { get; set; }
        public List<DataSyncs> ToUpdateList { get; set; }
        public List<MiscVM> ToUpdateClientServerData { get; set; }

    }

    public class DataSyncDistinctKey
    {
        public string DataType { get; set; }
        public string ReferenceKey { get; set; }

    }

    public class MiscVM {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class DeviceInternalWorkspaceVM
    {
        public long ID { get; set; }
        public string DeviceSerial { get; set; }
        public long AssigneeOdooID { get; set; }
        public int Priority { get; set; }
        public int Status { get; set; }
        public DateTime? FollowUpDate { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
    }

    public class DeviceInternalWorkspaceInternalNoteVM
    {
        public long ID { get; set; }
        public string DeviceSerial { get; set; }
        public string InternalNoteContent { get; set; }
        public long UserID { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }

    public class DeviceProfileVM
    {
        public string ProfileKey { get; set; }
        public int Category { get; set; }
        public string ProfileName { get; set; }
        public List<string> VisibleIn { get; set; }
    }

    /// <summary>
    /// Adds a DeviceProfileId to VerificationView from FensaTix.Database.RetailCamControlPanel.
    /// </summary>
    public class VerificationViewVM : VerificationView
    {
        public string DeviceProfileId { get; set;  }
    }
    public class DeviceProfileDetailsVM
    {
        public string DeviceProfileId { get; set; }
        public string Serial { get; set; }
    }

    /// <summary>
    /// Base of the hierarchy: one level with one id; MultiTypeVM holds a list of ids instead.
    /// </summary>
    public class TypeVM
    {
        public DataRetrievalLevel Type { get; set; }
        public string TypeId { get; set; }
    }

    public class MultiTypeVM
    {
        public DataRetrievalLevel Type { get; set; }
        public List<string> TypeIds { get; set; }
    }

    /// <summary>
    /// Adds one metric code to a single-id TypeVM; MultiTypeMetricVM adds a list of codes to
    /// MultiTypeVM.
    /// </summary>
    public class TypeMetricVM : TypeVM
    {
        public string MetricCode { get; set;  }
    }

    public class MultiTypeMetricVM : MultiTypeVM
    {
        public List<string> MetricCode { get; set; }
    }

    public class DeviceHealthCheckLogViewModel
    {
        public double HealthCheckInfo { get; set; }
        public string HealthCheckType { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// Both upload times are strings, not DateTime values.
        /// </summary>
        public string UploadedUTCDateTime { get; set; }
        public string UploadedLocalDateTime { get; set; }
    }
    
    public class ModuleFeature
    {
        public string FeatureName { get; set; }
        public bool IsCompatible { get; set; }
    }

    public class DeviceModuleFeatureViewModelOutput
    {
        public string serial { get; set; }
        public List<ModuleFeature> ModuleFeatureList { get; set; }
    }
    
    /// <summary>
    /// Takes lists of serials and of feature names; DeviceModuleFeatureViewModelOutput holds one
    /// serial with a ModuleFeature list marking IsCompatible.
    /// </summary>
    public class DeviceModuleFeatureViewModelInput 
    {
        public List<string> serial { get; set; }
        public List<string> featureNameToCheckList { get; set; }
    }
}

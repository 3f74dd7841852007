/*
 * Declares plain data classes for camera records: a central Ffcameras class with many scalar
 * settings and status fields, and per-camera classes for counted values, heat values, operating
 * hours and a settings backup. Each dependent class pairs a long CameraId with a virtual Camera
 * reference to Ffcameras. Ffcameras in turn exposes ICollection members for its dependents plus
 * single references to settings classes, so a camera and its records can be walked in either
 * direction. The only logic is the Ffcameras constructor, which fills each collection with an
 * empty HashSet. No class keeps a foreign-key number and its matching reference in step, so
 * whatever fills these objects must set both.
 */
using System;
using System.Collections.Generic;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Database.RetailCamControlPanel {
    /// <summary>
    /// Holds Mac-based summary figures for one camera. Beside Count it carries monthly, weekly and
    /// previous-period counters that FfcameraCustomerValues lacks. It declares no Id property, so
    /// nothing in this class by itself marks two instances as the same record.
    /// </summary>
    public class FfcameraCustomerValueArchives {
        public string Mac { get; set; }
        public long CameraId { get; set; }
        /// <summary>
        /// HashMac is set independently of Mac. Nothing here derives one from the other, so they
        /// can disagree if callers set only one.
        /// </summary>
        public string HashMac { get; set; }
        /// <summary>
        /// FirstSeen and LastSeen are long numbers, not DateTime like ValueTimestamp, so comparing
        /// them with ValueTimestamp needs a conversion elsewhere. Nothing here checks that
        /// FirstSeen is not after LastSeen.
        /// </summary>
        public long FirstSeen { get; set; }
        public long LastSeen { get; set; }
        public int Count { get; set; }
        public int Monthlycount { get; set; }
        public int Weeklycount { get; set; }
        public int Lastmonthcount { get; set; }
        public int Lastweekcount { get; set; }
        /// <summary>
        /// Lowest and Highest are int while Average is a float, so Average can hold a fraction such
        /// as 2.5 that neither bound can. No ordering among the three is enforced.
        /// </summary>
        public int Lowest { get; set; }
        public int Highest { get; set; }
        public float Average { get; set; }
        public DateTime ValueTimestamp { get; set; }

        /// <summary>
        /// Defaults to null and is a plain auto-property. Assigning it does not change CameraId,
        /// and changing CameraId does not change it.
        /// </summary>
        public virtual Ffcameras Camera { get; set; }
    }

    /// <summary>
    /// Per-camera Mac record with two DateTime stamps and an int Day, plus a DwellTime figure that
    /// the archive class does not have. Like the archive, it declares no Id property.
    /// </summary>
    public class FfcameraCustomerValues {
        public string Mac { get; set; }
        public DateTime ValueTimestamp { get; set; }
        public DateTime ValueDateTime { get; set; }
        /// <summary>
        /// Day is a plain int with no range check, so 0, negative or very large values are all
        /// accepted as set.
        /// </summary>
        public int Day { get; set; }
        public long CameraId { get; set; }
        public string HashMac { get; set; }
        public long FirstSeen { get; set; }
        public long LastSeen { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// DwellTime is an int, so any fractional duration must be converted by the caller before
        /// it is stored.
        /// </summary>
        public int DwellTime { get; set; }
        public int Lowest { get; set; }
        public int Highest { get; set; }
        public float Average { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }

    /// <summary>
    /// Heat figures for one camera at one ValueDateTime. Most measures come in pairs: a HeatMap
    /// value and an Roi-prefixed value with the same type. The class also carries staff timing
    /// doubles and a bool IsActive.
    /// </summary>
    public class FfcameraHeatValues {
        public DateTime ValueDateTime { get; set; }
        public long CameraId { get; set; }
        /// <summary>
        /// Value is free text. Nothing here parses or validates it, so its format is whatever the
        /// writer stored.
        /// </summary>
        public string Value { get; set; }
        public DateTime ValueTimestamp { get; set; }
        /// <summary>
        /// Timestamp is a long kept beside the DateTime ValueTimestamp. The class does not keep the
        /// two consistent.
        /// </summary>
        public long Timestamp { get; set; }
        public int Day { get; set; }
        public string PatchStatus { get; set; }
        public int ResolutionScale { get; set; }
        public int HeatMapStay { get; set; }
        public int HeatMapPassBy { get; set; }
        public double HeatMapAvgDwell { get; set; }
        /// <summary>
        /// The Roi-prefixed fields mirror HeatMapStay, HeatMapPassBy and HeatMapAvgDwell type for
        /// type, but they are separate storage, so updating one group leaves the other untouched.
        /// </summary>
        public int RoiheatMapStay { get; set; }
        public int RoiheatMapPassBy { get; set; }
        public double RoiheatMapAvgDwell { get; set; }
        public double CustomerServiceHeatMapAvgDwell { get; set; }
        public double RoicustomerServiceHeatMapAvgDwell { get; set; }
        public double StaffRespondTime { get; set; }
        public double StaffServeTime { get; set; }
        public string Eslposition { get; set; }
        /// <summary>
        /// IsActive is a real bool, unlike the int flag-like fields of FfcameraHourlyValues, so it
        /// can only be true or false (default false).
        /// </summary>
        public bool IsActive { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }

    /// <summary>
    /// Hourly counts for one camera. It holds two in/out pairs (ValueIn/ValueOut and
    /// ValueIn2/ValueOut2) plus heat and zone figures and int status fields. Nothing here relates
    /// the two pairs or sums them.
    /// </summary>
    public class FfcameraHourlyValues {
        public DateTime ValueDateTime { get; set; }
        public int OutsideTraffic { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        /// <summary>
        /// Timestamp is a long kept beside the DateTime ValueTimestamp and ValueDateTime. The class
        /// does not derive any one from another.
        /// </summary>
        public long Timestamp { get; set; }
        public int Day { get; set; }
        public long CameraId { get; set; }
        public string PatchStatus { get; set; }
        public int ZoneCounting { get; set; }
        public int HeatMapStay { get; set; }
        public int HeatMapPassBy { get; set; }
        public double HeatMapAvgDwell { get; set; }
        public int ValueIn2 { get; set; }
        public int ValueOut2 { get; set; }
        /// <summary>
        /// IsAggregated and IsAlive are int rather than bool, so values other than 0 and 1 can be
        /// stored. Readers that treat them as flags must decide how to handle such values.
        /// </summary>
        public int IsAggregated { get; set; }
        /// <summary>
        /// PredictedAverage is an int, unlike the float Average of the customer classes, so a
        /// fractional prediction must be converted before it is assigned.
        /// </summary>
        public int PredictedAverage { get; set; }
        public int IsAlive { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }

    /// <summary>
    /// Eighteen string properties, Column0 through Column17, with no CameraId and no Camera
    /// reference. This class is not linked to Ffcameras here, and any numbers in it are held as
    /// text.
    /// </summary>
    public class FfcameraHourlyValuesTestKm {
        public string Column0 { get; set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public string Column9 { get; set; }
        public string Column10 { get; set; }
        public string Column11 { get; set; }
        public string Column12 { get; set; }
        public string Column13 { get; set; }
        public string Column14 { get; set; }
        public string Column15 { get; set; }
        public string Column16 { get; set; }
        public string Column17 { get; set; }
    }

    /// <summary>
    /// Id, Serial, Remark and a creation time, with no reference to Ffcameras. The only link to a
    /// camera available in this code would be matching the Serial string against Ffcameras.Serial
    /// by hand.
    /// </summary>
    public class FfcameraInstallations {
        public long Id { get; set; }
        public string Serial { get; set; }
        public string Remark { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }

    /// <summary>
    /// Per-minute in/out counts for one camera with the same two-pair layout as the hourly class.
    /// Instead of a Timestamp it has an UploadTime long, and it adds an OperateStatus string.
    /// </summary>
    public class FfcameraMinuteValues {
        public DateTime ValueDateTime { get; set; }
        public long CameraId { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }
        /// <summary>
        /// UploadTime is a long separate from ValueTimestamp. Nothing here ties the two together.
        /// </summary>
        public long UploadTime { get; set; }
        public int Day { get; set; }
        public int ValueIn2 { get; set; }
        public int ValueOut2 { get; set; }
        public string OperateStatus { get; set; }
        public int IsAggregated { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }

    /// <summary>
    /// One time window for a camera on a given Day, with its own Id, so a camera can hold several
    /// rows through Ffcameras.FfcameraOperatingHours.
    /// </summary>
    public class FfcameraOperatingHours {
        public long Id { get; set; }
        /// <summary>
        /// StartTime and EndTime are independent DateTime values. Nothing here requires StartTime
        /// to come before EndTime, and unset values stay at DateTime.MinValue.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Day { get; set; }
        public long CameraId { get; set; }

        public virtual Ffcameras Camera { get; set; }
    }

    /// <summary>
    /// Central camera record. It holds connection, placement, health, firmware, wifi and occupancy
    /// fields as scalars. It exposes single references to its settings objects and a collection for
    /// each kind of dependent record.
    /// </summary>
    public class Ffcameras {
        /// <summary>
        /// Gives each of the nineteen collections an empty HashSet, so callers can Add without a
        /// null check. The setters stay public, so a collection can still be replaced with null
        /// later. The element classes do not override Equals or GetHashCode, so each set tells
        /// items apart by reference, not by content.
        /// </summary>
        public Ffcameras() {
            CameraLineSettings = new HashSet<CameraLineSettings>();
            Ffcamera15MinuteValue = new HashSet<Ffcamera15MinuteValue>();
            FfcameraCountingRecords = new HashSet<FfcameraCountingRecords>();
            FfcameraCountingValues = new HashSet<FfcameraCountingValues>();
            FfcameraCustomerValueArchives = new HashSet<FfcameraCustomerValueArchives>();
            FfcameraCustomerValues = new HashSet<FfcameraCustomerValues>();
            FfcameraHeatValues = new HashSet<FfcameraHeatValues>();
            FfcameraHourlyValues = new HashSet<FfcameraHourlyValues>();
            FfcameraMinuteValues = new HashSet<FfcameraMinuteValues>();
            FfcameraOperatingHours = new HashSet<FfcameraOperatingHours>();
            FfcameraValues = new HashSet<FfcameraValues>();
            FfcameraWifiThresValues = new HashSet<FfcameraWifiThresValues>();
            FfcameraWifiValues = new HashSet<FfcameraWifiValues>();
            FfcorridorFfcameras = new HashSet<FfcorridorFfcameras>();
            FfreportSummaryDailies = new HashSet<FfreportSummaryDailies>();
            FfverificationStudyReports = new HashSet<FfverificationStudyReports>();
            FfvideoSchedules = new HashSet<FfvideoSchedules>();
            NotificationTriggersFfcameras = new HashSet<NotificationTriggersFfcameras>();
            QueueUsageSettings = new HashSet<QueueUsageSettings>();
        }

        public long Id { get; set; }
        public long BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Ip, Port, ExternalIp and ExternalPort are all strings, so no numeric range is enforced
        /// on the port values here.
        /// </summary>
        public string Ip { get; set; }
        public string Port { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public string CameraName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string CameraFirmwareVersion { get; set; }
        public int CameraStatus { get; set; }
        public bool Https { get; set; }
        public int CameraModel { get; set; }
        public int Dstvalue { get; set; }
        /// <summary>
        /// DateUpdated and UpdatedDateTime are separate DateTime fields. Neither is set
        /// automatically, and both default to DateTime.MinValue.
        /// </summary>
        public DateTime DateUpdated { get; set; }
        public string CompanyCode { get; set; }
        public string CounterCameraType { get; set; }
        public string SystemCountJson { get; set; }
        public bool IsCountInAllowUp { get; set; }
        public string Serial { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        /// <summary>
        /// UserId is nullable, so a camera can exist with no user. BranchId, ZoneId and FloorPlanId
        /// are non-nullable longs that fall back to 0 when unset.
        /// </summary>
        public long? UserId { get; set; }
        public string CompanySerial { get; set; }
        public string UserRemarks { get; set; }
        public string Comment { get; set; }
        public string Server { get; set; }
        /// <summary>
        /// ZoneId has no navigation property here. The nullable NewZoneId pairs with the NewZone
        /// reference below, and nothing keeps ZoneId and NewZoneId in agreement.
        /// </summary>
        public long ZoneId { get; set; }
        public int HealthCheckStatus { get; set; }
        /// <summary>
        /// LastHeartBeat is a long, not a DateTime, so comparing it with the DateTime fields needs
        /// a conversion done elsewhere.
        /// </summary>
        public long LastHeartBeat { get; set; }
        public string ResellerCompanyCode { get; set; }
        public long SiteFloorOrder { get; set; }
        public string SiteFloorPlanName { get; set; }
        public double FloorX { get; set; }
        public double FloorY { get; set; }
        public double RotateValue { get; set; }
        public double ZoomPercentage { get; set; }
        public double CounterEditedX { get; set; }
        public double CounterEditedY { get; set; }
        public double EditingToolX { get; set; }
        public double EditingToolY { get; set; }
        public long FloorPlanId { get; set; }
        public string CounterLiveviewUrl { get; set; }
        public string ManualZoneId { get; set; }
        public bool IsZoneRep { get; set; }
        public string IssueCategory { get; set; }
        /// <summary>
        /// Preference is a nullable bool with three states: true, false, or null when never set.
        /// </summary>
        public bool? Preference { get; set; }
        public string CompanyNameReference { get; set; }
        public string BranchNameReference { get; set; }
        public string CameraNameReference { get; set; }
        public DateTime FirmwareUgradedDateTime { get; set; }
        public string ProgressStatus { get; set; }
        public string Tag { get; set; }
        public DateTime AllocationDateTime { get; set; }
        public string Action { get; set; }
        public string KeyCode { get; set; }
        public string RecentHealthCheckLog { get; set; }
        public bool IsStaticIp { get; set; }
        public string AllocateStatus { get; set; }
        public string VerifiedBranchCode { get; set; }
        public string CounterPassword { get; set; }
        public bool SyncCounterPassword { get; set; }
        public int CustomerLedlights { get; set; }
        public int WindowSize { get; set; }
        /// <summary>
        /// Smapethreshold and Rmsethreshold are doubles with no range check in this class.
        /// </summary>
        public double Smapethreshold { get; set; }
        public double Rmsethreshold { get; set; }
        public bool IsSwingDoor { get; set; }
        public string DataPredictionStatus { get; set; }
        public DateTime LastPredictionDateTime { get; set; }
        /// <summary>
        /// IsRemovedFromSite is an int rather than a bool, so values beyond 0 and 1 are storable.
        /// </summary>
        public int IsRemovedFromSite { get; set; }
        public int CameraUsageType { get; set; }
        public double CameraScalingFactor { get; set; }
        public long? NewZoneId { get; set; }
        public bool IsDisabled { get; set; }
        public string UsageType { get; set; }
        public DateTime CounterFirstAllocationDateTime { get; set; }
        public DateTime CounterWarrantyExpiryDateTime { get; set; }
        /// <summary>
        /// NotificationStage, OccupancyThreshold and StaffExclusionOffset are plain ints. Any stage
        /// or limit semantics live in code that reads them.
        /// </summary>
        public int NotificationStage { get; set; }
        public bool IsManualTimeZone { get; set; }
        public bool IsAuthUpdate { get; set; }
        public bool ShowHeatmapLiveViewScreenshot { get; set; }
        public string DomainHosts { get; set; }
        public string QueueServer { get; set; }
        public int OccupancyThreshold { get; set; }
        public DateTime OccupancyStartedAt { get; set; }
        public string PatchVersion { get; set; }
        public bool IsNewWifiVersion { get; set; }
        public string LiveOccupancyServer { get; set; }
        public string DomainHostIp { get; set; }
        public string CounterServiceVersion { get; set; }
        public DateTime FirmwareUpgradedLocalDateTime { get; set; }
        public DateTime PatchUpgradedDateTime { get; set; }
        public DateTime PatchUpgradedLocalDateTime { get; set; }
        public string Ssid { get; set; }
        public string SameBranchCountersIp { get; set; }
        public double CounterWifiScalingFactor { get; set; }
        public int WifiInsertThreshold { get; set; }
        public bool FilterMac { get; set; }
        public bool IsWifiDisabled { get; set; }
        public bool EnabledWifiBrowsing { get; set; }
        public bool IsSsidvisible { get; set; }
        public int LiveviewPrivacy { get; set; }
        public bool IsWifiModuleDisabled { get; set; }
        public int StaffExclusionOffset { get; set; }

        /// <summary>
        /// NewZone pairs with the nullable NewZoneId. It is null by default and is not updated when
        /// NewZoneId changes.
        /// </summary>
        public virtual Ffzones NewZone { get; set; }
        /// <summary>
        /// The constructor does not create these single references, so unlike the collections they
        /// start as null and need a null check before use.
        /// </summary>
        public virtual FfcameraSettingBackUps FfcameraSettingBackUps { get; set; }
        public virtual FfcameraSettings FfcameraSettings { get; set; }
        public virtual FfcameraSimulatorSettings FfcameraSimulatorSettings { get; set; }
        public virtual NotificationGatewayThresholds NotificationGatewayThresholds { get; set; }

        /// <summary>
        /// Each collection below was filled with an empty HashSet in the constructor. Nothing here
        /// sets the Camera property of an item added to one, so the two sides must be set together.
        /// </summary>
        public virtual ICollection<CameraLineSettings> CameraLineSettings { get; set; }
        public virtual ICollection<Ffcamera15MinuteValue> Ffcamera15MinuteValue { get; set; }
        public virtual ICollection<FfcameraCountingRecords> FfcameraCountingRecords { get; set; }
        public virtual ICollection<FfcameraCountingValues> FfcameraCountingValues { get; set; }
        public virtual ICollection<FfcameraCustomerValueArchives> FfcameraCustomerValueArchives { get; set; }
        public virtual ICollection<FfcameraCustomerValues> FfcameraCustomerValues { get; set; }
        public virtual ICollection<FfcameraHeatValues> FfcameraHeatValues { get; set; }
        public virtual ICollection<FfcameraHourlyValues> FfcameraHourlyValues { get; set; }
        public virtual ICollection<FfcameraMinuteValues> FfcameraMinuteValues { get; set; }
        public virtual ICollection<FfcameraOperatingHours> FfcameraOperatingHours { get; set; }
        public virtual ICollection<FfcameraValues> FfcameraValues { get; set; }
        public virtual ICollection<FfcameraWifiThresValues> FfcameraWifiThresValues { get; set; }
        public virtual ICollection<FfcameraWifiValues> FfcameraWifiValues { get; set; }
        public virtual ICollection<FfcorridorFfcameras> FfcorridorFfcameras { get; set; }
        public virtual ICollection<FfreportSummaryDailies> FfreportSummaryDailies { get; set; }
        public virtual ICollection<FfverificationStudyReports> FfverificationStudyReports { get; set; }
        public virtual ICollection<FfvideoSchedules> FfvideoSchedules { get; set; }
        public virtual ICollection<NotificationTriggersFfcameras> NotificationTriggersFfcameras { get; set; }
        public virtual ICollection<QueueUsageSettings> QueueUsageSettings { get; set; }
    }

    /// <summary>
    /// Backup copy of one camera's counting and calibration settings. Ffcameras holds at most one
    /// through its FfcameraSettingBackUps reference. Many numeric-looking values, such as
    /// Threshold, Brightness and Rotation, are strings, while others, such as Sensitivity and Fps,
    /// are ints, so the caller must parse and format each kind consistently.
    /// </summary>
    public class FfcameraSettingBackUps {
        /// <summary>
        /// CameraId is the only identifying member. The class declares no separate Id property.
        /// </summary>
        public long CameraId { get; set; }
        public bool Enable { get; set; }
        public bool InvertIn { get; set; }
        public int LineIn { get; set; }
        public int LineOut { get; set; }
        public int TopLine1Y { get; set; }
        public int BottomLine1Y { get; set; }
        public int IgnoreLeft { get; set; }
        public int IgnoreRight { get; set; }
        public int Sensitivity { get; set; }
        public int ShoulderWidth { get; set; }
        public int Radius { get; set; }
        public int MinSize { get; set; }
        public bool Watershed { get; set; }
        public bool ConvexHull { get; set; }
        public string Morph { get; set; }
        public string SecondMorph { get; set; }
        public bool Recording { get; set; }
        public bool RebootFlag { get; set; }
        /// <summary>
        /// RoiX, RoiY, RoiW and RoiH are doubles with no bounds check, so negative or oversized
        /// regions are accepted as set.
        /// </summary>
        public double RoiX { get; set; }
        public double RoiY { get; set; }
        public double RoiW { get; set; }
        public double RoiH { get; set; }
        public bool AutoUpdate { get; set; }
        /// <summary>
        /// LastUpdatedTimestamp is a long, unlike SettingAdjustedTime below, which is a DateTime.
        /// </summary>
        public long LastUpdatedTimestamp { get; set; }
        public int UpdateSource { get; set; }
        /// <summary>
        /// TimeZone, Offset and the NTP fields are strings with no format validation here.
        /// </summary>
        public string TimeZone { get; set; }
        public string Offset { get; set; }
        public string NtpFlag { get; set; }
        public string NetNtp { get; set; }
        public string LocalNtp { get; set; }
        public bool HeartBeat { get; set; }
        public bool LiveView { get; set; }
        public bool SoftEther { get; set; }
        public double DataAdjustment { get; set; }
        public string WhiteOptions { get; set; }
        public string ResolutionOption { get; set; }
        public int Fps { get; set; }
        public bool CustomLine { get; set; }
        public string InLine { get; set; }
        public string OutLine { get; set; }
        public bool EngineeringLog { get; set; }
        public int Wifithreshold { get; set; }
        public int Shopperthreshold { get; set; }
        public int NoiseFilter { get; set; }
        public double CeilingHeight { get; set; }
        public double HumanMinHeight { get; set; }
        public double HumanMaxHeight { get; set; }
        public string FloorSpace { get; set; }
        public bool CustomFloorSpace { get; set; }
        public string StartingZone { get; set; }
        public string Model { get; set; }
        public string Ratio { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// The PrevZoom values are strings even though RoiX to RoiH are doubles, so converting
        /// between the two needs explicit parsing.
        /// </summary>
        public string PrevZoomX { get; set; }
        public string PrevZoomY { get; set; }
        public string PrevZoomW { get; set; }
        public string PrevZoomH { get; set; }
        public string Maxarea { get; set; }
        public string Rotation { get; set; }
        public string Contrast { get; set; }
        public string Brightness { get; set; }
        public string Threshold { get; set; }
        public string Gaussian { get; set; }
        public string Morphy { get; set; }
        public string Sgbmsadwindow { get; set; }
        public string OffShiftY { get; set; }
        public string OffShiftX { get; set; }
        public string Resolution { get; set; }
        public string RotateLeft { get; set; }
        public string RotateRight { get; set; }
        public string LeftUp { get; set; }
        public string DualScreen { get; set; }
        public string FloorCreation { get; set; }
        public string PersonRecording { get; set; }
        public string BlobRecording { get; set; }
        public string LineCreation { get; set; }
        public string FloorThes { get; set; }
        public string WriteFloor { get; set; }
        public string Zone { get; set; }
        public string Iszone { get; set; }
        public string GreenNoise { get; set; }
        public string DebugMode { get; set; }
        public string FloorUndefPerc { get; set; }
        public string FloorUndefStatus { get; set; }
        public string FloorUndefPercRef { get; set; }
        public string FloorUndefPercThresh { get; set; }
        public string FloorUndefPercThreshMaj { get; set; }
        public string FloorUndefCountEnable { get; set; }
        public string FloorUndefEnable { get; set; }
        public string DoorAvgEnable { get; set; }
        public string DoorAvgRef { get; set; }
        public string DoorAvgThresh { get; set; }
        public string DoorZone { get; set; }
        public string DrawFlag { get; set; }
        public string IdealSetting { get; set; }
        public string CameraDegree { get; set; }
        /// <summary>
        /// The intrinsic, distortion and rectification fields are single strings. Any matrix
        /// structure inside them is up to the code that writes and reads them.
        /// </summary>
        public string LeftIntrinsic { get; set; }
        public string RightIntrinsic { get; set; }
        public string LeftDistortion { get; set; }
        public string RightDistortion { get; set; }
        public string ScaledLeftRrect { get; set; }
        public string ScaledLeftIntrinsicRect { get; set; }
        public string ScaledRightRrect { get; set; }
        public string ScaledRightIntrinsicRect { get; set; }
        public string Q { get; set; }
        /// <summary>
        /// Isoui is an int, unlike the string-typed flags around it.
        /// </summary>
        public int Isoui { get; set; }
        public string XUturn { get; set; }
        public string AutoDetectCeilingHeight { get; set; }
        public string DMapAdvance { get; set; }
        public string Disparity { get; set; }
        public string MinDisparity { get; set; }
        public string UniquenessRatio { get; set; }
        public string PreFilterCap { get; set; }
        public string SpeckleWindowSize { get; set; }
        public string SpeckleRange { get; set; }
        public string Disp12MaxDiff { get; set; }
        public string TextureThreshold { get; set; }
        /// <summary>
        /// DepthMapRecording is a bool and RecordingType an int, while RecordPlusDepth and
        /// RecordPlusDepthCurrent below are strings, so the recording options use mixed types.
        /// </summary>
        public bool DepthMapRecording { get; set; }
        public int RecordingType { get; set; }
        /// <summary>
        /// IsSettingAdjusted and SettingAdjustedTime are independent. Setting the flag does not
        /// stamp the time, which stays at DateTime.MinValue until assigned.
        /// </summary>
        public bool IsSettingAdjusted { get; set; }
        public DateTime SettingAdjustedTime { get; set; }
        public string PreFilterSize { get; set; }
        public string PinkPatchSaveFramePeriodMinute { get; set; }
        public string PathMaxFrame { get; set; }
        public string StartEndMode { get; set; }
        public string PinkPatchDecayRate { get; set; }
        public string PinkPatchStep { get; set; }
        public string Speed { get; set; }
        public string CreatedLog { get; set; }
        public string RecordingError { get; set; }
        public string SetnewCeilingheight { get; set; }
        public string SetnewTimezone { get; set; }
        public string LegacyTracking { get; set; }
        public string LegacySpeed { get; set; }
        public string PinkPatchGrowthRate { get; set; }
        public string PinkPatchDrawLive { get; set; }
        public string RecordPlusDepth { get; set; }
        public string GreenNoiseThresh { get; set; }
        public string GreenNoiseGrowthRate { get; set; }
        public string GreenNoiseMaintainRate { get; set; }
        public string RecordPlusDepthCurrent { get; set; }
        public string CameraResetPeriod { get; set; }
        public string PinkPatchMode { get; set; }
        public string PinkPatch2dUpperTrigger { get; set; }
        public string PinkPatch2dLowerTrigger { get; set; }
        public string PinkPatch2dGrowthRate { get; set; }
        public string PinkPatch2dDecayRate { get; set; }
        public string CameraDegreeDisplay { get; set; }
        public string TurboMode { get; set; }
        public string QueueCounting { get; set; }
        public string FrameCounted { get; set; }
        public string DrawBeamFlag { get; set; }
        public string BeamZone1 { get; set; }
        public string BeamZone2 { get; set; }
        public string BeamZonePosition { get; set; }
        public string DeltaBeamOneThreshold { get; set; }
        public string DeltaBeamTwoThreshold { get; set; }
        public string PercentageBeamOnePixelThreshold { get; set; }
        public string PercentageBeamTwoPixelThreshold { get; set; }
        public string CountListSizeLimit { get; set; }
        public string OutListSizeLimit { get; set; }
        public string BrightnessBeamFlag { get; set; }
        public string DeltaDequeBeamOne { get; set; }
        public string DeltaDequeBeamTwo { get; set; }
        public string PositionBeamFlag { get; set; }
        public string ExclusionLineCounting { get; set; }
        public string ExclusionLine { get; set; }
        public string ExclusionCancelMode { get; set; }
        /// <summary>
        /// ShoulderWidth3D and BlobMinSize are strings while ShoulderWidth and MinSize above are
        /// ints. Both forms are kept, and nothing here converts between them.
        /// </summary>
        public string ShoulderWidth3D { get; set; }
        public string BlobMinSize { get; set; }
        public string Sgbmmode { get; set; }
        public string FrameCount { get; set; }

        /// <summary>
        /// Camera is the reverse side of Ffcameras.FfcameraSettingBackUps. It is null by default
        /// and not synchronized with CameraId.
        /// </summary>
        public virtual Ffcameras Camera { get; set; }
    }
}

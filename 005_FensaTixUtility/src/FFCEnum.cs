using System.ComponentModel;

// The enums the parts use under FensaTix.FFCEnum and, after the half-done rename, FensaTix.TORTELIOEnum: one namespace,
// under the name most callers use. Members are those the code names or implies (switches, casts, stored numbers);
// an enum that no caller names a member of is only a type here and carries its stored number as is.
namespace FensaTix.FFCEnum
{
    /// <summary>
    /// Device kinds; 003's factories switch on these cast to int, and default (0, no member) means "no prefix matched".
    /// </summary>
    public enum DeviceType
    {
        Device = 1,
        EdgeDevice = 2,
        IoTDevice = 3,
        FFC3DPro2 = 4,
        FFC3DMax = 5,
        CentroidDevice = 6,
        ElectronicShelfLabel = 7,
        ESL = 8,
        RoomPlacard = 9
    }

    /// <summary>
    /// Component kinds; stored as ComponentList.ComponentType and switched on by 003's ComponentFactory.
    /// </summary>
    public enum ComponentType
    {
        Device = 1,
        MainBoard = 2,
        PowerBoard = 3,
        TORTELIOMiniBoard = 4,
        IOBoard = 5,
        BodyCase = 6,
        ComputeModule = 7,
        RGBBoard = 8,
        SpaceSenseBoard = 9,
        TofBoard = 10,
        EslBoard = 11,
        EslEPaper = 12,
        BaseBoard = 13,
        _4g = 14
    }

    /// <summary>
    /// Stored TestStatus of a component: 003 Component.SetTestStatus gives 2 for grades A-D, 3 for F and 1 otherwise;
    /// Component.cs counts 4 as consumed.
    /// </summary>
    public enum ComponentStatusType
    {
        Pending = 1,
        Good = 2,
        Failed = 3,
        Consumed = 4
    }

    /// <summary>
    /// A consumed component leaves every warehouse location (0 is no WarehouseLocation).
    /// </summary>
    public enum ComponentWareHouseType
    {
        InActive = 0
    }

    /// <summary>
    /// Warehouse a component sits in; int-backed with no member 0 (003 Component.ValidateWarehouse); the members are
    /// those 003's WarehouseList.GetList offers.
    /// </summary>
    public enum WarehouseLocation
    {
        [Description("Asia Warehouse")]
        AsiaWarehouse = 1,
        [Description("UK Warehouse")]
        UKWarehouse = 2
    }

    /// <summary>
    /// 0 is no type (003 Notification.ValidateNotificationType). No line of the code names a type; General is the one a
    /// caller needs to store a notification.
    /// </summary>
    public enum NotificationType
    {
        General = 1
    }

    public enum MessageGateway { }
    public enum FirebaseNotificationTargetType { }

    /// <summary>
    /// Stored as an int ThingsBoard attribute "ProgressStatus"; an area without an IoT entity reads NotStarted.
    /// </summary>
    public enum AreaProgressStatus
    {
        NotStarted = 0
    }

    /// <summary>
    /// Ids of the ProjectConfiguration entries in Config.json that the code asks for by name.
    /// </summary>
    public enum ProjectURL
    {
        CubeJs = 11
    }

    public enum MessageTemplateType { }
    public enum DataRetrievalLevel { }
    public enum AggregationLevel { }
    public enum DataRetrievalDataSource { }
    public enum TimeMode { }
    public enum DataCountMode { }
    public enum SumMode { }
    public enum VerificationAuditStage { }
    public enum AccuracyAuditType { }
    public enum SourceOfNewVerification { }
    public enum DeviceConfigurationJobStatus { }
    public enum ComponentUpdatePurpose { }
    public enum RuleType { }
    public enum SiteReportType { }
    public enum RemarkType { }
    public enum ReverificationTriggerSource { }
    public enum ReverificationReason { }
}

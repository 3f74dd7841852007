/*
 * Flattens one counter device into a single wide record: reseller and company ownership, site
 * operating hours and totals, device identity and timestamps, health and fault counts, network
 * endpoints, verification and accuracy results, parameter status, and the Rmaopen and
 * RmarequestStatus fields. Most value-type fields are non-nullable, so an unset count reads as
 * zero and an unset date as DateTime.MinValue.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerCounters
    {
        /// <summary>
        /// ResellerId is an int? here, while AllDeviceListDataView and AllServerCompanies use long,
        /// so copying across needs a narrowing cast that cannot hold values above int.MaxValue.
        /// </summary>
        public int? ResellerId { get; set; }
        public string DisplayName { get; set; }
        public long? OdooPartnerId { get; set; }
        public string ServerGuid { get; set; }
        public string ServerName { get; set; }
        public string Server { get; set; }
        public long CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public bool? IsTrialCustomer { get; set; }
        public long BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Operating hour start and end are strings, and IsSiteOperatingHourSet is a separate flag
        /// that nothing here derives from them.
        /// </summary>
        public string SiteOperatingHourStartTime { get; set; }
        public string SiteOperatingHourEndTime { get; set; }
        public bool IsSiteOperatingHourSet { get; set; }
        public int SiteCountersCount { get; set; }
        public int SiteBigInOutDiscrepancyCount { get; set; }
        public int SiteSmallInOutDiscrepancyCount { get; set; }
        public DateTime SiteVerifiedDateTime { get; set; }
        public int LatestSiteValueIn { get; set; }
        public int LatestSiteValueOut { get; set; }
        public string SiteLastAggregation { get; set; }
        public string CameraName { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        public string UsageType { get; set; }
        public string CounterTimeZoneOffset { get; set; }
        public DateTime LastHeartBeatDateTime { get; set; }
        public DateTime CounterFirstAllocationDateTime { get; set; }
        public DateTime CounterWarrantyExpiryDateTime { get; set; }
        public DateTime AllocationDateTime { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public string CameraFirmwareVersion { get; set; }
        public string CounterCameraType { get; set; }
        public int CounterValueIn { get; set; }
        public int CounterValueOut { get; set; }
        public int MissingHeartBeatCount { get; set; }
        public int MissingHourlyDataCount { get; set; }
        public int MissingWiFiHourlyDataCount { get; set; }
        public int NullHourlyDataCount { get; set; }
        public int RaspicamNotRunningCount { get; set; }
        public int RebootCount { get; set; }
        public int SafeModeCount { get; set; }
        public int WifiNotRunningCount { get; set; }
        public int FloorSpaceCount { get; set; }
        public int HumanDetectCount { get; set; }
        public int ObjectCount { get; set; }
        /// <summary>
        /// Storage and memory sizes are longs with no unit fixed in this class.
        /// </summary>
        public long CounterStorageSize { get; set; }
        public long CounterMemorySize { get; set; }
        public bool CameraNotDetected { get; set; }
        public bool RaspicamNotRunning { get; set; }
        public double Temperature { get; set; }

        /// <summary>
        /// Dbcount, ports and addresses are strings, so this class does not range-check a port as a
        /// number.
        /// </summary>
        public string Dbcount { get; set; }
        public string Ip { get; set; }
        public string Port { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public bool Https { get; set; }

        /// <summary>
        /// IsVerificationUrgent, Reverify and VerificationTry are strings while IsVerified is a
        /// bool, so their type does not constrain their allowed values.
        /// </summary>
        public string IsVerificationUrgent { get; set; }
        public bool IsVerified { get; set; }
        public DateTime CounterFirstVerifiedDatetime { get; set; }
        public DateTime CounterVerifiedDateTime { get; set; }
        public string Reverify { get; set; }
        public int ReverificationFrequency { get; set; }
        public DateTime ReverifyDateTime { get; set; }
        /// <summary>
        /// ReverifyStartTimestamp is a long kept beside the DateTime ReverifyDateTime; the class
        /// does not convert one into the other.
        /// </summary>
        public long ReverifyStartTimestamp { get; set; }
        public double CeilingHeight { get; set; }
        public string VerificationTry { get; set; }
        public string VerificationStatus { get; set; }
        public string VerificationUserRemark { get; set; }
        public string VerificationTuner { get; set; }
        public string VerificationReviewer { get; set; }
        public DateTime VerificationStartDateTime { get; set; }
        public DateTime VerificationEndDateTime { get; set; }
        /// <summary>
        /// Overall accuracy uses decimal here, while AccuracyReportLists stores TotalAccuracy as
        /// double; moving a value between double and decimal needs an explicit conversion.
        /// </summary>
        public decimal OverallAccuracyIn { get; set; }
        public decimal OverallAccuracyOut { get; set; }
        public int OverallSampleSizeIn { get; set; }
        public int OverallSampleSizeOut { get; set; }
        public string VerificationProblemStatement { get; set; }

        public string CounterParamStatus { get; set; }
        /// <summary>
        /// A long here, whereas AllDeviceListDataView types the same name as DateTime?.
        /// </summary>
        public long ParamLastUpdatedTimestamp { get; set; }
        public bool IsCounterDisabled { get; set; }
        public int DisableClientServerCounterCounting { get; set; }

        public bool Rmaopen { get; set; }
        public int RmarequestStatus { get; set; }
    }
}

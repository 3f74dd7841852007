/*
 * Wide data record that gathers the status for one serial into a single row: company and branch
 * identity, network settings, heartbeat and online state, fault and discrepancy counts,
 * verification and accuracy results, support, warranty and configuration fields. It has no
 * behaviour and no relations; every value is a public property that callers read or set directly.
 * Non-nullable DateTime properties hold DateTime.MinValue until assigned, so only the few
 * DateTime? properties can mark "not set" in the type itself.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterHealthChecks {
        public long Id {get;set;}
        public string ResellerCompanyCode {get;set;}
        public string CompanyCode {get;set;}
        public string CompanyName {get;set;}
        public string BranchCode {get;set;}
        public string BranchName {get;set;}
        /// <summary>
        /// Operating hours are strings, not TimeSpan, so any parsing or comparison is left to the
        /// code that reads them. IsSiteOperatingHourSet is a separate flag beside them.
        /// </summary>
        public string SiteOperatingHourStartTime {get;set;}
        public string SiteOperatingHourEndTime {get;set;}
        public string Serial {get;set;}
        public string CompanySerial {get;set;}
        public string CameraName {get;set;}
        /// <summary>
        /// The time zone offset is text, so its format depends only on whatever writes it.
        /// </summary>
        public string CounterTimeZoneOffset {get;set;}
        /// <summary>
        /// Ip and Port, and their External pair, are strings rather than numeric types, so this
        /// class does not range-check a port value.
        /// </summary>
        public string Ip {get;set;}
        public string Port {get;set;}
        public string ExternalIp {get;set;}
        public string ExternalPort {get;set;}
        public bool Https {get;set;}
        public string CameraFirmwareVersion {get;set;}
        public string CounterCameraType {get;set;}
        public string Server {get;set;}
        public bool IsSiteOperatingHourSet {get;set;}
        public bool IsVerified {get;set;}
        /// <summary>
        /// LastHeartBeat is a long kept apart from the two DateTime heartbeat properties below. The
        /// three can disagree if only one is updated.
        /// </summary>
        public long LastHeartBeat {get;set;}
        public bool IsOnline {get;set;}
        public double LastOnlineMinutes {get;set;}
        /// <summary>
        /// The counts from here down to SafeModeCount are plain ints with no bound enforced, and
        /// each starts at 0 on a new instance.
        /// </summary>
        public int InOutDiscrepancyCount {get;set;}
        public int MissingHeartBeatCount {get;set;}
        public int MissingHourlyDataCount {get;set;}
        public int MissingWiFiHourlyDataCount {get;set;}
        public int NullHourlyDataCount {get;set;}
        public int RaspicamNotRunningCount {get;set;}
        public int RebootCount {get;set;}
        public int SafeModeCount {get;set;}
        public DateTime LastHeartBeatDateTime {get;set;}
        public DateTime UtclastHeartBeatDateTime {get;set;}
        public double LastOnlineDay {get;set;}
        public DateTime CounterDateTime {get;set;}
        /// <summary>
        /// Minute0 through Minute5 are six independent ints with no array tying them together, so
        /// code that walks them must name each one.
        /// </summary>
        public int Minute0 {get;set;}
        public int Minute1 {get;set;}
        public int Minute2 {get;set;}
        public int Minute3 {get;set;}
        public int Minute4 {get;set;}
        public int Minute5 {get;set;}
        public DateTime CounterVerifiedDateTime {get;set;}
        public double CeilingHeight {get;set;}
        /// <summary>
        /// This pair is separate from InOutDiscrepancyCount above and from the Counter-prefixed
        /// pair below, and nothing here keeps the five counts consistent.
        /// </summary>
        public int BigInOutDiscrepancyCount {get;set;}
        public int SmallInOutDiscrepancyCount {get;set;}
        public int SiteCountersCount {get;set;}
        /// <summary>
        /// Step-change results are stored twice, with a Counter suffix and with a Site suffix. Each
        /// set is a bool, an int week count and a double average.
        /// </summary>
        public bool CounterHasStepChange {get;set;}
        public int CountOfWeekWithStepChangeCounter {get;set;}
        public double AverageOfStepChangeMagnitudeCounter {get;set;}
        public bool SiteHasStepChange {get;set;}
        public int CountOfWeekWithStepChangeSite {get;set;}
        public double AverageOfStepChangeMagnitudeSite {get;set;}
        public int CounterBigInOutDiscrepancyCount {get;set;}
        public int CounterSmallInOutDiscrepancyCount {get;set;}
        public DateTime SiteVerifiedDateTime {get;set;}
        public bool IsSiteVerified {get;set;}
        /// <summary>
        /// VerificationTry, Reverify and Urgent are strings, so any numeric or yes/no meaning comes
        /// only from how callers fill them.
        /// </summary>
        public string VerificationTry {get;set;}
        public string VerificationStatus {get;set;}
        public string VerificationUserRemark {get;set;}
        public string VerificationTuner {get;set;}
        public string VerificationReviewer {get;set;}
        public DateTime VerificationStartDateTime {get;set;}
        public DateTime VerificationEndDateTime {get;set;}
        public string Reverify {get;set;}
        public string Urgent {get;set;}
        public bool HasRecording {get;set;}
        /// <summary>
        /// Accuracy uses decimal while most other measures here use double. C# needs an explicit
        /// cast to combine the two in arithmetic.
        /// </summary>
        public decimal OverallAccuracyIn {get;set;}
        public decimal OverallAccuracyOut {get;set;}
        public int OverallSampleSizeIn {get;set;}
        public int OverallSampleSizeOut {get;set;}
        public DateTime AllocationDateTime {get;set;}
        public int ValueIn {get;set;}
        public int ValueOut {get;set;}
        public bool ReverifyCharge {get;set;}
        public DateTime CounterFirstVerifiedDatetime {get;set;}
        public int TransactionCount {get;set;}
        public double SalesConversion {get;set;}
        public bool IsUserRequestVerification {get;set;}
        public DateTime BranchInstallationDatetime {get;set;}
        public double AnomalyScore {get;set;}
        public DateTime LastUpdatedDateTime {get;set;}
        public double StepChangeAnomalyScore {get;set;}
        public double SiteStepChangeAnomalyScore {get;set;}
        public int CounterLed {get;set;}
        public string HcuserRemark {get;set;}
        public DateTime ReverifyDateTime {get;set;}
        public int Hcaction {get;set;}
        public string ServerGuid {get;set;}
        public long BranchId {get;set;}
        public string CustomerDataIssueCategory {get;set;}
        /// <summary>
        /// Comment timestamps are longs, like ParamLastUpdatedTimestamp and ReverifyStartTimestamp,
        /// while the matching categories and comments are strings.
        /// </summary>
        public long CustomerDataIssueCommentTimestamp {get;set;}
        public string FfcdataIssueCategory {get;set;}
        public string FfcdataIssueComment {get;set;}
        public long FfcdataIssueCommentTimestamp {get;set;}
        public string VerificationProblemStatement {get;set;}
        public long CompanyId {get;set;}
        public string CustomerDataIssueComment {get;set;}
        public string CounterParamStatus {get;set;}
        public int OfflineSimVideoScheduleCount {get;set;}
        public long ParamLastUpdatedTimestamp {get;set;}
        public long ReverifyStartTimestamp {get;set;}
        public bool HasOfflineSimSchedule {get;set;}
        public string ReportSendStatus {get;set;}
        public string FtpexportStatus {get;set;}
        public string SalesConversionAggregationStatus {get;set;}
        /// <summary>
        /// IsBranchAggregated is an int, not a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public int IsBranchAggregated {get;set;}
        public int FailedVideoUploadCount {get;set;}
        public string AutomatedCounterLedreply {get;set;}
        public string SiteLastAggregation {get;set;}
        public string ResellerId {get;set;}
        public int WifiNotRunningCount {get;set;}
        public int FloorSpaceCount {get;set;}
        public int HumanDetectCount {get;set;}
        public int ObjectCount {get;set;}
        /// <summary>
        /// Storage and memory sizes are longs, so values above int.MaxValue fit.
        /// </summary>
        public long CounterStorageSize {get;set;}
        public long CounterMemorySize {get;set;}
        public bool CameraNotDetected {get;set;}
        public bool RaspicamNotRunning {get;set;}
        public double Temperature {get;set;}
        public DateTime CounterLocalDateTime {get;set;}
        /// <summary>
        /// Dbcount is held as a string.
        /// </summary>
        public string Dbcount {get;set;}
        public int ProactiveSupportLine {get;set;}
        public string ProactiveSupportPersonName {get;set;}
        public string ProactiveSupportReason {get;set;}
        public string ProactiveInternalNote {get;set;}
        public DateTime ProactiveLineUpdateDateTime {get;set;}
        public int Rmastage {get;set;}
        public string RmaexternalRemark {get;set;}
        public bool IsCounterDisabled {get;set;}
        public string UsageType {get;set;}
        public int ReverificationFrequency {get;set;}
        public string ResellerFensaTixRemark {get;set;}
        public int CounterValueIn {get;set;}
        public int CounterValueOut {get;set;}
        public DateTime CounterFirstAllocationDateTime {get;set;}
        public DateTime CounterWarrantyExpiryDateTime {get;set;}
        public string IssueTrackerFollowUpStatus {get;set;}
        public DateTime IssueTrackerFollowUpDate {get;set;}
        /// <summary>
        /// DisableClientServerCounterCounting is an int rather than a bool, like
        /// IsBranchAggregated.
        /// </summary>
        public int DisableClientServerCounterCounting {get;set;}
        /// <summary>
        /// Speeds are longs here but doubles in DeviceBandwidths, so copying from there needs an
        /// explicit cast that drops any fraction.
        /// </summary>
        public long DownloadSpeed {get;set;}
        public long UploadSpeed {get;set;}
        public DateTime SpeedUpdatedUtcdateTime {get;set;}
        public bool Rmaopen {get;set;}
        public int RmarequestStatus {get;set;}
        public long VerificationTunerOdooUserId {get;set;}
        public string PatchVersion {get;set;}
        public string CounterServiceVersion {get;set;}
        public string CounterCurrentHostsIp {get;set;}
        /// <summary>
        /// Like the other DateTime? properties, this one is null when unset rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? AccuracyTuningRequestUpdateDateTime {get;set;}
        public string ProductCode {get;set;}
        public string ProductDisplayName {get;set;}
        public DateTime? DeviceAccuracyAuditStageUpdateDateTime {get;set;}
        public int DeviceWarrantyDurationYear {get;set;}
        public int TotalWarrantyDuration {get;set;}
        public int AuditStage {get;set;}
        public int AuditSpecialStatus {get;set;}
        public int Priority {get;set;}
        public string NotesForCustomer {get;set;}
        /// <summary>
        /// FfCameraId, BranchId and CompanyId are plain long values, and no navigation property
        /// links them to other records here.
        /// </summary>
        public long FfCameraId {get;set;}
        public DateTime FollowUpDateTime {get;set;}
        public string InternalNote {get;set;}
        /// <summary>
        /// Dns1, Dns2 and Mtu are strings, so this class does not check the MTU as a number.
        /// </summary>
        public string Dns1 {get;set;}
        public string Dns2 {get;set;}
        public string Mtu {get;set;}
        /// <summary>
        /// ReverificationReason and ReverificationSource are longs, while ReverificationFrequency
        /// above is an int.
        /// </summary>
        public long ReverificationReason {get;set;}
        public long ReverificationSource {get;set;}
        public DateTime? DeviceLiveviewLastUpdatedDateTime {get;set;}
        public bool IsSsidvisible {get;set;}
        public bool IsStaticIp {get;set;}
    }
}

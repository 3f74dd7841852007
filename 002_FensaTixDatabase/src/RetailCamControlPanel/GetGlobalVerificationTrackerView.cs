/*
 * Flat row that joins company, branch, counter and verification tracking columns. They include
 * site hours, camera and firmware details, online and verified state, in and out counts, accuracy
 * results, reverify and RMA state, and allocation and warranty dates. There are no navigation
 * properties, so each row stands alone.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class GetGlobalVerificationTrackerView
    {
        public long Id { get; set; }
        public string ResellerCompanyCode { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Site operating hours are strings, not TimeSpan, so any time arithmetic needs parsing
        /// first.
        /// </summary>
        public string SiteOperatingHourStartTime { get; set; }
        public string SiteOperatingHourEndTime { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        public string CameraName { get; set; }
        public string CameraFirmwareVersion { get; set; }
        public string CounterCameraType { get; set; }
        public string Server { get; set; }
        /// <summary>
        /// IsVerified and Isonline are ints while IsSiteVerified is a bool, so they are tested in
        /// different ways.
        /// </summary>
        public int IsVerified { get; set; }
        public int Isonline { get; set; }
        /// <summary>
        /// Among the DateTime columns, only CounterVerifiedDateTime, ReverifyStartTimestamp and
        /// RowUpdatedDatetime can be null, and the rest always hold a value.
        /// </summary>
        public DateTime Lastheartbeatdatetime { get; set; }
        public DateTime CounterCertifiedDateTime { get; set; }
        public double CeilingHeight { get; set; }
        public int SiteCountersCount { get; set; }
        public DateTime SiteVerifiedDateTime { get; set; }
        public bool IsSiteVerified { get; set; }
        public string VerificationProblemStatement { get; set; }
        public string VerificationTuner { get; set; }
        public DateTime VerificationStartDateTime { get; set; }
        public DateTime VerificationEndDateTime { get; set; }
        /// <summary>
        /// Reverify and Urgent are strings, not flags.
        /// </summary>
        public string Reverify { get; set; }
        public string Urgent { get; set; }
        public bool HasRecording { get; set; }
        public string Userremarks { get; set; }
        public string Tag { get; set; }
        public string Action { get; set; }
        public DateTime Allocationdatetime { get; set; }
        public int IsLowStorage { get; set; }
        public int IsCountingProgramNotRunning { get; set; }
        /// <summary>
        /// ValueIn/ValueOut and CounterValueIn/CounterValueOut are two separate pairs of counts.
        /// </summary>
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public int? CameraLensDegree { get; set; }
        public bool ReverifyCharge { get; set; }
        public string VerifiedBranchCode { get; set; }
        /// <summary>
        /// The accuracies are decimal, while SalesConversion is a double.
        /// </summary>
        public decimal OverallAccuracyIn { get; set; }
        public decimal OverallAccuracyOut { get; set; }
        public int OverallSampleSizeIn { get; set; }
        public int OverallSampleSizeOut { get; set; }
        public DateTime CounterFirstVerifiedDatetime { get; set; }
        public int TransactionCount { get; set; }
        public double SalesConversion { get; set; }
        public DateTime ReverifyDateTime { get; set; }
        public int OfflineSimVideoScheduleCount { get; set; }
        public DateTime? CounterVerifiedDateTime { get; set; }
        public DateTime? ReverifyStartTimestamp { get; set; }
        public bool HasOfflineSimSchedule { get; set; }
        public DateTime CounterFirmwareLastUpdatedDateTime { get; set; }
        public bool CameraNotDetected { get; set; }
        public bool RaspicamNotRunning { get; set; }
        public int Rmastage { get; set; }
        public string RmaexternalRemark { get; set; }
        public bool IsCounterDisabled { get; set; }
        public string UsageType { get; set; }
        public int ReverificationFrequency { get; set; }
        public int CounterValueIn { get; set; }
        public int CounterValueOut { get; set; }
        public DateTime CounterFirstAllocationDateTime { get; set; }
        public DateTime CounterWarrantyExpiryDateTime { get; set; }
        public bool Rmaopen { get; set; }
        public string VerificationTry { get; set; }
        public long? Rn { get; set; }
        public DateTime? RowUpdatedDatetime { get; set; }
    }
}

/*
 * Read shape for a device's verification schedule: metric code, audit stage, serial, allocation
 * and reverify dates, assigned tuner, reverify start and frequency, company, and the SladateDiff
 * and Slagroup values.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class VerificationView
    {
        public string VrMetricCode { get; set; }
        public int Auditstage { get; set; }
        public string Serial { get; set; }
        public DateTime Allocationdatetime { get; set; }
        public DateTime Reverifydatetime { get; set; }
        public string VerificationTuner { get; set; }
        public long VerificationTunerOdooUserId { get; set; }
        public long ReverifyStartTimestamp { get; set; }
        public int ReverificationFrequency { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Among the value fields, only this stage update time and SladateDiff may be null.
        /// </summary>
        public DateTime? DeviceAccuracyAuditStageUpdateDateTime { get; set; }
        public int? SladateDiff { get; set; }
        public string Slagroup { get; set; }
    }
}

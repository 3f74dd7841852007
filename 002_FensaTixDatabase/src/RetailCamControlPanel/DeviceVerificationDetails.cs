/*
 * Keeps, per serial under a Guid key, the verification start, tuning start and end, and
 * certification times, plus an int code for the source of the verification and disclaimer text.
 * Every time here is non-nullable.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DeviceVerificationDetails
    {
        public Guid Id { get; set; }
        public string Serial { get; set; }
        public DateTime VerificationStartDateTime { get; set; }
        public DateTime TuningStartDateTime { get; set; }
        public DateTime TuningEndDateTime { get; set; }
        public DateTime CertifiedDateTime { get; set; }
        public int SourceOfNewVerification { get; set; }
        public string AccuracyDisclaimer { get; set; }
    }
}

/*
 * Mirrors one verification workspace row, followed by sync metadata. It holds assignee, readiness,
 * audit stage, qualification and reason codes as nullable longs, and chipset, company serial and
 * device profile as strings. It also holds tuning, QC review and verification start and end times,
 * plus remarks.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NewTestVerificationassignationworkspace
    {
        /// <summary>
        /// Even Id is nullable, so a row can exist without one, and any code that keys on Id has to
        /// handle null.
        /// </summary>
        public long? Id { get; set; }
        public long? Assignee { get; set; }
        public long? Readiness { get; set; }
        public long? Auditstage { get; set; }
        public string Chipsetcode { get; set; }
        public string Companyserial { get; set; }
        public string Deviceprofile { get; set; }
        public long? Qualification { get; set; }
        public long? Qcreasoncategory { get; set; }
        public long? Accuracyaudittype { get; set; }
        /// <summary>
        /// Every start and end time here is a string, so any ordering or duration check needs them
        /// parsed into dates first.
        /// </summary>
        public string Tuningenddatetime { get; set; }
        public string Accuracydisclaimer { get; set; }
        public string Qcreviewenddatetime { get; set; }
        public string Tuningstartdatetime { get; set; }
        public string Accuracyinternalnotes { get; set; }
        public string Countingusagerequired { get; set; }
        public long? Sourceofnewverification { get; set; }
        public string Verificationenddatetime { get; set; }
        public string Verificationstartdatetime { get; set; }
        public string Customerverificationremark { get; set; }
        public string AirbyteAbId { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
        public DateTime AirbyteNormalizedAt { get; set; }
        public string AirbyteNewTestVerAtionworkspaceHashid { get; set; }
    }
}

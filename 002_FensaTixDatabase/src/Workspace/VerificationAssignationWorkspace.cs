/*
 * Holds one device's verification assignment keyed by an int Id: chipset code, company serial,
 * qualification and readiness codes, assignee, audit stage and status, tuning and verification
 * windows, QC fields and notes.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class VerificationAssignationWorkspace
    {
        public string ChipsetCode { get; set; }
        /// <summary>
        /// Int codes of the same type as the Id of the qualification and readiness label classes;
        /// required, so unset values read as 0.
        /// </summary>
        public int Qualification { get; set; }
        public int Readiness { get; set; }
        public long? Assignee { get; set; }
        public int AccuracyAuditType { get; set; }
        public string CountingUsageRequired { get; set; }
        public string AccuracyInternalNotes { get; set; }
        public string DeviceProfile { get; set; }
        public string CompanySerial { get; set; }
        public int AuditStage { get; set; }
        public DateTime VerificationStartDateTime { get; set; }
        public DateTime VerificationEndDateTime { get; set; }
        public DateTime TuningStartDateTime { get; set; }
        public DateTime TuningEndDateTime { get; set; }
        public int SourceOfNewVerification { get; set; }
        public int Id { get; set; }
        public DateTime QcreviewEndDateTime { get; set; }
        public string CustomerVerificationRemark { get; set; }
        public int QcreasonCategory { get; set; }
        public string AccuracyDisclaimer { get; set; }
        public int? ExpectedAccuracy { get; set; }
        public long? AuditStatus { get; set; }
        public string TuningInstructions { get; set; }
        public long? Qcpic { get; set; }
        /// <summary>
        /// Separate from Assignee; both are nullable, so either can be unset on its own.
        /// </summary>
        public long? AssignerId { get; set; }
    }
}

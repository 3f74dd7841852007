/*
 * Carries the same properties, with the same names and types, as VerificationAssignationWorkspace,
 * except AssignerId, which it lacks. Each instance holds one device's verification assignment and
 * audit state.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class Vawtemp
    {
        public string ChipsetCode { get; set; }
        public int Qualification { get; set; }
        public int Readiness { get; set; }
        public long? Assignee { get; set; }
        public int AccuracyAuditType { get; set; }
        public string CountingUsageRequired { get; set; }
        public string AccuracyInternalNotes { get; set; }
        public string DeviceProfile { get; set; }
        public string CompanySerial { get; set; }
        public int AuditStage { get; set; }
        /// <summary>
        /// These stage times and QcreviewEndDateTime are non-nullable, so unset values read as
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime VerificationStartDateTime { get; set; }
        public DateTime VerificationEndDateTime { get; set; }
        public DateTime TuningStartDateTime { get; set; }
        public DateTime TuningEndDateTime { get; set; }
        /// <summary>
        /// An int, the same type as SourceOfNewVerification.Id.
        /// </summary>
        public int SourceOfNewVerification { get; set; }
        public int Id { get; set; }
        public DateTime QcreviewEndDateTime { get; set; }
        public string CustomerVerificationRemark { get; set; }
        public int QcreasonCategory { get; set; }
        public string AccuracyDisclaimer { get; set; }
        /// <summary>
        /// Nullable, and no range is enforced here.
        /// </summary>
        public int? ExpectedAccuracy { get; set; }
        public long? AuditStatus { get; set; }
        public string TuningInstructions { get; set; }
        public long? Qcpic { get; set; }
    }
}

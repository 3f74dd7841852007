/*
 * Request bodies for verification updates: tuning stage, reverification, workspace status and site
 * readiness. Two classes set DataMember names and order; ReverificationRequest and
 * UpdateWorkspaceStatusRequest carry none.
 */
using FensaTix.FFCEnum;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FensaTix.DomainObject.ViewModel
{
    public class UpdateTuningStageRequest
    {
        [DataMember(Name = "audit_stage", Order = 1)]
        public VerificationAuditStage AuditStage { get; set; }

        /// <summary>
        /// Nullable, like AccuracyAuditType, so a request may carry no assignee.
        /// </summary>
        [DataMember(Name = "assignee_id", Order = 2)]
        public long? AssigneeId { get; set; }

        [DataMember(Name = "accuracy_audit_type", Order = 3)]
        public AccuracyAuditType? AccuracyAuditType { get; set; }

        /// <summary>
        /// A list of ints here, while VerificationAssignationWorkspaceVM holds the same-named field
        /// as a string.
        /// </summary>
        [DataMember(Name = "counting_usage_required", Order = 4)]
        public List<int> CountingUsageRequired { get; set; }

        [DataMember(Name = "verification_remarks", Order = 5)]
        public string VerificationRemarks { get; set; }

        [DataMember(Name = "device_profile", Order = 6)]
        public List<int> DeviceProfile { get; set; }
    }

    public class ReverificationRequest
    {
        public ReverificationTriggerSource ReverificationTriggerSource { get; set; }
        public ReverificationReason ReverificationReason { get; set; }
    }

    public class UpdateWorkspaceStatusRequest
    {
        /// <summary>
        /// Both nullable, so a request can hold either value, both, or neither.
        /// </summary>
        public int? Qualification { get; set; }

        public int? Readiness { get; set; }
    }

    public class UpdateSiteVerificationStatusRequest
    {
        [DataMember(Name = "readiness_for_site_qc", Order = 1)]
        public bool? ReadinessForSiteQC { get; set; }
    }
}

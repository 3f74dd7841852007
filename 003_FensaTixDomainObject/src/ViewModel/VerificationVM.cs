/*
 * View models for the verification screens: the workspace assignment record, a device with camera
 * and server details, a site summary and an SLA row. Most properties carry DataMember names with
 * an explicit order, and several enum-like fields are kept as plain ints or strings.
 */
using FensaTix.FFCEnum;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace FensaTix.DomainObject.ViewModel
{
    public class VerificationAssignationWorkspaceVM
    {
        [DataMember(Name = "id", Order = 1)]
        public int Id { get; set; }

        [DataMember(Name = "chipset_code_name", Order = 2)]
        public string ChipsetCode { get; set; }

        [DataMember(Name = "customer_verification_remark", Order = 3)]
        public string CustomerVerificationRemark { get; set; }

        [Required]
        [DataMember(Name = "qualification", Order = 4)]
        public int Qualification { get; set; }

        [Required]
        [DataMember(Name = "readiness", Order = 5)]
        public int Readiness { get; set; }

        [DataMember(Name = "assignee", Order = 6)]
        public long Assignee { get; set; }

        /// <summary>
        /// A plain int here, whereas UpdateTuningStageRequest uses a nullable enum type for the
        /// matching field.
        /// </summary>
        [DataMember(Name = "accuracy_audit_type", Order = 7)]
        public int AccuracyAuditType { get; set; }

        /// <summary>
        /// The same field UpdateTuningStageRequest sends as a list of ints, held here as one
        /// string; DeviceProfile below is the same.
        /// </summary>
        [DataMember(Name = "counting_usage_required", Order = 8)]
        public string CountingUsageRequired { get; set; }

        [DataMember(Name = "accuracy_internal_notes", Order = 9)]
        public string AccuracyInternalNotes { get; set; }

        [DataMember(Name = "device_profile", Order = 10)]
        public string DeviceProfile { get; set; }

        [DataMember(Name = "company_serial", Order = 11)]
        public string CompanySerial { get; set; }

        [DataMember(Name = "audit_stage", Order = 12)]
        public int AuditStage { get; set; }

        /// <summary>
        /// These DateTime fields are not nullable, so an unset one reads as DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "verification_start_datetime", Order = 13)]
        public DateTime VerificationStartDateTime { get; set; }

        [DataMember(Name = "verification_end_datetime", Order = 14)]
        public DateTime VerificationEndDateTime { get; set; }

        [DataMember(Name = "tuning_start_datetime", Order = 15)]
        public DateTime TuningStartDateTime { get; set; }

        [DataMember(Name = "tuning_end_datetime", Order = 16)]
        public DateTime TuningEndDateTime { get; set; }

        [DataMember(Name = "source_of_new_verification", Order = 17)]
        public int SourceOfNewVerification { get; set; }
        /// <summary>
        /// Has no DataMember attribute, unlike every other property in this class.
        /// </summary>
        public string SourceOfNewVerificationEnumDescription { get; set; }

        [DataMember(Name = "qcreview_end_datetime", Order = 18)]
        public DateTime QcreviewEndDateTime { get; set; }

        [DataMember(Name = "qcreason_category", Order = 19)]
        public int QcreasonCategory { get; set; }

        /// <summary>
        /// The only nullable value-type field in this class, so a missing expected accuracy stays
        /// distinct from zero.
        /// </summary>
        [DataMember(Name = "expected_accuracy", Order = 20)]
        public int? ExpectedAccuracy { get; set; }
    }

    /// <summary>
    /// Adds the camera type and server GUID, both as strings, to the fields inherited from
    /// DeviceVM.
    /// </summary>
    public class VerificationDeviceVM : DeviceVM
    {
        public string CounterCameraType { get; set; }
        public string ServerGuid { get; set; }
    }

    public class VerificationSiteVM
    {
        [DataMember(Name = "name", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Serialised as tuning_date although the property is named LastTunedDateTime.
        /// </summary>
        [DataMember(Name = "tuning_date", Order = 2)]
        public DateTime LastTunedDateTime { get; set; }

        [DataMember(Name = "last_certified_datetime", Order = 3)]
        public DateTime LastCertifiedDateTime { get; set; }

        [DataMember(Name = "readiness_for_site_qc", Order = 4)]
        public bool ReadinessForSiteQc { get; set; }
    }

    /// <summary>
    /// One row per serial with four long values, vr30 to vr33, in that DataMember order.
    /// </summary>
    public class VerificationSLAViewVM
    {
        [DataMember(Name = "serial", Order = 1)]
        public string serial { get; set; }

        [DataMember(Name = "vr30", Order = 2)]
        public long vr30 { get; set; }

        [DataMember(Name = "vr31", Order = 3)]
        public long vr31 { get; set; }

        [DataMember(Name = "vr32", Order = 4)]
        public long vr32 { get; set; }

        [DataMember(Name = "vr33", Order = 5)]
        public long vr33 { get; set; }
    }
}

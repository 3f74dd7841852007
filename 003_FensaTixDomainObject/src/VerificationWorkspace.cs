/*
 * Domain wrapper over one verification assignment record and its counter health check record, plus
 * the device they concern. Create checks that all three inputs are present and copies the stored
 * fields into typed properties. It parses enum codes and turns JSON integer arrays into lists.
 * Each Update method changes a property and the matching field on the held record or records
 * together, so the two never differ. Nothing reaches storage until Save upserts both records.
 * Instances made with the public parameterless constructor hold no records, so the Update methods
 * and Save need an instance built by Create.
 */
using System;
using System.Collections.Generic;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.Workspace;
using FensaTix.DomainObject.Device;
using FensaTix.FFCEnum;
using FensaTix.Models;
using SourceOfNewVerification = FensaTix.FFCEnum.SourceOfNewVerification;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;

namespace FensaTix.DomainObject
{
    public class VerificationWorkspace
    {
        /// <summary>
        /// Only the public parameterless constructor creates this list. For instances from Create
        /// it stays null, and AddActivityLog then adds nothing.
        /// </summary>
        readonly List<DeviceActivityLog> _deviceActivityLogs;
        readonly VerificationAssignationWorkspace _verificationAssignationWorkspace;
        readonly CounterHealthChecks _counterHealthChecks;
        VerificationAssignationWorkspaceRepository _verificationAssignationWorkspaceRepository;
        CounterHealthCheckRepository _counterHealthCheckRepository;
        /// <summary>
        /// Created on first use and kept for the life of this instance.
        /// </summary>
        VerificationAssignationWorkspaceRepository VerificationAssignationWorkspaceRepository
        {
            get
            {
                if (_verificationAssignationWorkspaceRepository == null) _verificationAssignationWorkspaceRepository = new VerificationAssignationWorkspaceRepository();
                return _verificationAssignationWorkspaceRepository;
            }
        }
        CounterHealthCheckRepository CounterHealthCheckRepository
        {
            get
            {
                if (_counterHealthCheckRepository == null) _counterHealthCheckRepository = new CounterHealthCheckRepository();
                return _counterHealthCheckRepository;
            }
        }

        public VerificationDevice Device { get; }
        public SourceOfNewVerification SourceOfNewVerification { get; private set; }
        public VerificationAuditStage AuditStage { get; private set; }
        public DateTime VerificationStartDateTime { get; private set; }
        public DateTime VerificationEndDateTime { get; private set; }
        public DateTime TuningStartDateTime { get; private set; }
        public DateTime TuningEndDateTime { get; private set; }
        public long AssigneeId { get; private set; }
        public int Qualification { get; private set; }
        public int Readiness { get; private set; }
        public AccuracyAuditType AccuracyAuditType { get; private set; }
        public List<int> CountingUsageRequired { get; private set; }
        public string VerificationRemarks { get; private set; }
        public List<int> DeviceProfile { get; private set; }
        public bool IsCounterDisabled { get; private set; }

        /// <summary>
        /// Reads every value once from the records. Later edits made directly to the records are
        /// not reflected in the properties.
        /// </summary>
        VerificationWorkspace(VerificationAssignationWorkspace verificationAssignationWorkspace, CounterHealthChecks counterHealthCheck, VerificationDevice device)
        {
            _verificationAssignationWorkspace = verificationAssignationWorkspace;
            _counterHealthChecks = counterHealthCheck;

            Device = device;
            // The stored integer codes are turned into enum values by parsing their text form. A
            // number with no named member still parses, and non-numeric text throws.
            SourceOfNewVerification = Enum.Parse<SourceOfNewVerification>(_verificationAssignationWorkspace.SourceOfNewVerification.ToString());
            AuditStage = Enum.Parse<VerificationAuditStage>(_verificationAssignationWorkspace.AuditStage.ToString());
            VerificationStartDateTime = _verificationAssignationWorkspace.VerificationStartDateTime;
            VerificationEndDateTime = _verificationAssignationWorkspace.VerificationEndDateTime;
            TuningStartDateTime = _verificationAssignationWorkspace.TuningStartDateTime;
            TuningEndDateTime = _verificationAssignationWorkspace.TuningEndDateTime;
            // A null assignee is exposed as 0, so 0 means "no assignee" to callers.
            AssigneeId = _verificationAssignationWorkspace.Assignee.HasValue ? _verificationAssignationWorkspace.Assignee.Value : 0;
            Qualification = _verificationAssignationWorkspace.Qualification;
            Readiness = _verificationAssignationWorkspace.Readiness;
            AccuracyAuditType = Enum.Parse<AccuracyAuditType>(_verificationAssignationWorkspace.AccuracyAuditType.ToString());
            // A null or empty column gives an empty list, while "[1,3]" gives a list of 1 and 3. A
            // stored "null" is non-empty, so it deserializes to a null list instead.
            CountingUsageRequired = _verificationAssignationWorkspace.CountingUsageRequired != null && _verificationAssignationWorkspace.CountingUsageRequired != ""
                ? JsonConvert.DeserializeObject<List<int>>(_verificationAssignationWorkspace.CountingUsageRequired) : new List<int>();
            VerificationRemarks = _verificationAssignationWorkspace.AccuracyInternalNotes;
            DeviceProfile = _verificationAssignationWorkspace.DeviceProfile != null && _verificationAssignationWorkspace.DeviceProfile != ""
                ? JsonConvert.DeserializeObject<List<int>>(_verificationAssignationWorkspace.DeviceProfile) : new List<int>();
            // IsCounterDisabled is read only here and no method changes it.
            IsCounterDisabled = counterHealthCheck.IsCounterDisabled;
        }

        /// <summary>
        /// Fails with a generic exception if any of the three inputs is null, before any field is
        /// read.
        /// </summary>
        public static VerificationWorkspace Create(VerificationAssignationWorkspace verificationAssignationWorkspace, CounterHealthChecks counterHealthCheck, VerificationDevice device)
        {
            if (device is null || verificationAssignationWorkspace is null || counterHealthCheck is null) throw new Exception("Failed to create VerificationWorkspace domain object");
            return new VerificationWorkspace(verificationAssignationWorkspace, counterHealthCheck, device);
        }

        public VerificationWorkspace()
        {
            _deviceActivityLogs = new List<DeviceActivityLog>();
        }

        /// <summary>
        /// The stage is written to both records as its integer value. Only the health check gets a
        /// fresh UTC timestamp.
        /// </summary>
        public void UpdateAuditStage(VerificationAuditStage stage)
        {
            AuditStage = stage;
            _counterHealthChecks.AuditStage = _verificationAssignationWorkspace.AuditStage = (int)AuditStage;
            _counterHealthChecks.AccuracyTuningRequestUpdateDateTime = DateTime.UtcNow;
            AddActivityLog();
        }

        public void UpdateVerificationStartDateTime(DateTime dateTime)
        {
            // The chained assignment writes the record field and the property in one step, so both
            // hold the same value.
            VerificationStartDateTime = _verificationAssignationWorkspace.VerificationStartDateTime = dateTime;
            AddActivityLog();
        }

        public void UpdateVerificationEndDateTime(DateTime dateTime)
        {
            VerificationEndDateTime = _verificationAssignationWorkspace.VerificationEndDateTime = dateTime;
            AddActivityLog();
        }

        public void UpdateTuningStartDateTime(DateTime dateTime)
        {
            TuningStartDateTime = _verificationAssignationWorkspace.TuningStartDateTime = dateTime;
            AddActivityLog();
        }

        public void UpdateTuningEndDateTime(DateTime dateTime)
        {
            TuningEndDateTime = _verificationAssignationWorkspace.TuningEndDateTime = dateTime;
            AddActivityLog();
        }

        public void UpdateQualification(int qualification)
        {
            Qualification = _verificationAssignationWorkspace.Qualification = qualification;
            AddActivityLog();
        }

        public void UpdateReadiness(int readiness)
        {
            Readiness = _verificationAssignationWorkspace.Readiness = readiness;
            AddActivityLog();
        }

        public void UpdateAccuracyAuditType(AccuracyAuditType accuracyAuditType)
        {
            AccuracyAuditType = accuracyAuditType;
            _verificationAssignationWorkspace.AccuracyAuditType = (int)accuracyAuditType;
            AddActivityLog();
        }

        /// <summary>
        /// The list is stored as JSON text, for example {2,5} becomes "[2,5]". A null list is
        /// stored as "null", which the constructor reads back as a null list rather than an empty
        /// one.
        /// </summary>
        public void UpdateCountingUsageRequired(List<int> countingUsageRequired)
        {
            CountingUsageRequired = countingUsageRequired;
            // The property keeps the caller's list object, so later changes the caller makes to
            // that list show here but not in the stored JSON.
            _verificationAssignationWorkspace.CountingUsageRequired = JsonConvert.SerializeObject(CountingUsageRequired);
            AddActivityLog();
        }

        public void UpdateVerificationRemarks(string verificationRemarks)
        {
            VerificationRemarks = _verificationAssignationWorkspace.AccuracyInternalNotes = verificationRemarks;
            AddActivityLog();
        }

        /// <summary>
        /// The id goes to both records, but the display name is kept only on the health check.
        /// </summary>
        public void UpdateAssignee(long id, string name)
        {
            _verificationAssignationWorkspace.Assignee = AssigneeId = id;
            _counterHealthChecks.VerificationTunerOdooUserId = id;
            _counterHealthChecks.VerificationTuner = name;
            AddActivityLog();
        }

        public void UpdateDeviceProfile(List<int> deviceProfile)
        {
            DeviceProfile = deviceProfile;
            _verificationAssignationWorkspace.DeviceProfile = JsonConvert.SerializeObject(DeviceProfile);
            AddActivityLog();
        }

        public void UpdateSourceOfNewVerification(SourceOfNewVerification sourceOfNewVerification)
        {
            SourceOfNewVerification = sourceOfNewVerification;
            _verificationAssignationWorkspace.SourceOfNewVerification = (int)SourceOfNewVerification;
            AddActivityLog();
        }

        public void LogActivities()
        {

        }

        /// <summary>
        /// Writes the assignment record first and then the health check, in two separate repository
        /// calls. Every Update since Create is persisted only here.
        /// </summary>
        public void Save()
        {
            VerificationAssignationWorkspaceRepository.Upsert(_verificationAssignationWorkspace);
            CounterHealthCheckRepository.Upsert(_counterHealthChecks);
        }

        /// <summary>
        /// Appends an empty log entry only when the list exists, so it has no effect on instances
        /// built by Create.
        /// </summary>
        void AddActivityLog()
        {
            if (_deviceActivityLogs != null)
            {
                _deviceActivityLogs.Add(new DeviceActivityLog());
            }
        }
    }
}

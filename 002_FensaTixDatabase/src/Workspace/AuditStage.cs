/*
 * Describes one audit stage by Id and Name. VerificationAssignation and IsActive are nullable, so
 * an unset value is distinct from false.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace FensaTix.Database.Workspace
{
    public class AuditStage
    {
        public long Id { get; set; }
        public String Name { get; set; }
        public Boolean? VerificationAssignation { get; set; }
        public Boolean? IsActive { get; set; }
    }
}

/*
 * Log entry for an action by a user, recording source, server Guid, action, entity, reference id,
 * module, details and time.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class GeneralActionLogs
    {
        /// <summary>
        /// Id is a Guid, so it can be created before insert, and a new object holds Guid.Empty
        /// until it is set.
        /// </summary>
        public Guid Id { get; set; }
        public long UserId { get; set; }
        public int UserSource { get; set; }
        public Guid ServerGuid { get; set; }
        public string ActionDetails { get; set; }
        public DateTime OccuredDateTime { get; set; }
        public string Action { get; set; }
        public string EntityName { get; set; }
        public string ReferenceId { get; set; }
        public string ModuleName { get; set; }
    }
}

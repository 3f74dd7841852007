/*
 * Holds tracking notes for one project keyed by ProjectId: a VIP flag, priority and category
 * codes, and a status-or-roadblock text for each phase.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class ProjectTrackingWorkspace
    {
        public int ProjectId { get; set; }
        /// <summary>
        /// Every field after ProjectId is nullable or a string, so a fresh instance records nothing
        /// beyond the project id.
        /// </summary>
        public bool? Vip { get; set; }
        public string DeliveryStatusOrRoadblock { get; set; }
        public int? ProactiveOrReactive { get; set; }
        public int? Priority { get; set; }
        public int? StuckCategory { get; set; }
        public string InstallationStatusOrRoadblock { get; set; }
        public string ConfigurationStatusOrRoadbloack { get; set; }
        public string VerificationStatusOrRoadblock { get; set; }
        public int? ClientReservedUnit { get; set; }
        public DateTime? ProjectTrackingLastUpdatedDateTime { get; set; }
    }
}

/*
 * Defines a trigger: output and subject texts, an int threshold, a name, a type, an active flag
 * and timestamps. It has an optional owning setting, company and level, plus the cameras and
 * notification types attached to it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationTriggers
    {
        /// <summary>
        /// Both child sets start empty, so attaching cameras or types needs no null check.
        /// </summary>
        public NotificationTriggers()
        {
            NotificationTriggersFfcameras = new HashSet<NotificationTriggersFfcameras>();
            NotificationTypes = new HashSet<NotificationTypes>();
        }

        public long Id { get; set; }
        public string Output { get; set; }
        public int Threshold { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public string Type { get; set; }
        public long? NotificationSettingsId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string SubjectOutput { get; set; }
        public long? CompanyId { get; set; }
        /// <summary>
        /// Level and LevelId are both nullable and independent, so either can be set without the
        /// other.
        /// </summary>
        public int? Level { get; set; }
        public long? LevelId { get; set; }

        public virtual NotificationSettings NotificationSettings { get; set; }
        public virtual ICollection<NotificationTriggersFfcameras> NotificationTriggersFfcameras { get; set; }
        public virtual ICollection<NotificationTypes> NotificationTypes { get; set; }
    }
}

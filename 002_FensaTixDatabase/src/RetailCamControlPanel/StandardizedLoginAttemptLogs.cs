/*
 * One login attempt at a given stage, with a success flag and a message. It is tied by Guid to a
 * StandardizedLoginStatus, whose StandardizedLoginAttemptLogs set holds it.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class StandardizedLoginAttemptLogs
    {
        public long Id { get; set; }
        public DateTime AttemptDateTime { get; set; }
        public bool AttemptStatus { get; set; }
        public int Stage { get; set; }
        public string Message { get; set; }
        public Guid StandardizedLoginStatusId { get; set; }

        public virtual StandardizedLoginStatus StandardizedLoginStatus { get; set; }
    }
}

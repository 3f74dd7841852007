/*
 * Login state for a username from a device type and login source, with account type, status, and
 * Snonce with its time. It owns the attempt logs for this login.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class StandardizedLoginStatus
    {
        public StandardizedLoginStatus()
        {
            // Starts empty, so attempts can be logged against a new status directly.
            StandardizedLoginAttemptLogs = new HashSet<StandardizedLoginAttemptLogs>();
        }

        public Guid Id { get; set; }
        public int DeviceType { get; set; }
        public int LoginSource { get; set; }
        public long LoginAccountType { get; set; }
        public int Status { get; set; }
        public string Username { get; set; }
        public string Snonce { get; set; }
        public DateTime SnonceDateTime { get; set; }

        public virtual ICollection<StandardizedLoginAttemptLogs> StandardizedLoginAttemptLogs { get; set; }
    }
}

/*
 * Saves one revision of an account's follow-up state: the same fields as the late-payment
 * workspace class, plus the editing user id and edit time.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SageLatePaymentWorkspaceRevisionHistory
    {
        public long Id { get; set; }
        public string AccountRef { get; set; }
        public long? Assignee { get; set; }
        public long? Stage { get; set; }
        public long? Category { get; set; }
        public DateTime? NextActionDueDate { get; set; }
        public string Remarks { get; set; }
        public DateTime? LastUpdated { get; set; }
        public DateTime? DaysFromFirstOverdue { get; set; }
        /// <summary>
        /// A required long, so an unset value reads as 0, unlike the nullable Assignee.
        /// </summary>
        public long LastUpdatedOdooUserId { get; set; }
        public DateTime? LastEditedDateTime { get; set; }
    }
}

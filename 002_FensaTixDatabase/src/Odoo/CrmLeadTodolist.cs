using System;


namespace FensaTix.Database.Odoo
{
    /// <summary>
    /// CRM to-do item. The nullable long fields hold ids of related records, and null means "not
    /// set".
    /// </summary>
    public class CrmLeadTodolist
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime? DateNow { get; set; }
        public DateTime? DateAction { get; set; }
        public float Hours { get; set; }
        public long? CurrentType { get; set; }
        public string TodolistPriority { get; set; }
        public long? TodolistStatus { get; set; }
        public bool IsPublic { get; set; }
        public bool SalesReviewMeeting { get; set; }
        public long? CrmLeadId { get; set; }
        public long? TaskRefId { get; set; }
        public string Comment { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? WriteDate { get; set; }
        public long? CreateUid { get; set; }
        public long? WriteUid { get; set; }
        /// <summary>
        /// New items start with 0 rather than null for Assignee and Reviewer, so 0 is stored unless
        /// the caller assigns a value.
        /// </summary>
        public long? Assignee { get; set; } = 0;
        public long? Reviewer { get; set; } = 0;
        public bool Reviewed { get; set; } = false;
        public bool IsSponsor { get; set; } = false;
    }
}

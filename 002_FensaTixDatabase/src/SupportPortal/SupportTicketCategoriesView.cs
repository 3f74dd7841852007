/*
 * Carries every field of SupportTickets from SupportTicketId through IsMeta, then adds
 * CategoryName and SubCategoryName as plain strings. The six fields SupportTickets has after
 * IsMeta are absent. Nothing here keeps these copied values in step with the ticket or category
 * records; the object holds whatever was last set into it.
 */
using System;

namespace FensaTix.Database.SupportPortal
{
    public class SupportTicketCategoriesView
    {
        public Guid SupportTicketId { get; set; }
        public string SupportTicketPrefix { get; set; }
        public long Id { get; set; }
        public DateTime CreateDateTime { get; set; }
        public int TicketStatus { get; set; }
        public string ServerGuid { get; set; }
        public string IssueLevel { get; set; }
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        public string CounterSerials { get; set; }
        public string TicketSubject { get; set; }
        public string TicketSupportPerson { get; set; }
        public string RequesterName { get; set; }
        /// <summary>
        /// Not nullable, so an unset follow-up time reads as DateTime.MinValue rather than null;
        /// the same holds for PendingActionDateTime and LastUpdateDateTime here.
        /// </summary>
        public DateTime FollowUpDateTime { get; set; }
        public string InternalNote { get; set; }
        public string ProposedClosedStatus { get; set; }
        public long UserId { get; set; }
        public string CcemailAddress { get; set; }
        public string UserName { get; set; }
        public bool IsReseller { get; set; }
        public string RequesterEmailAddress { get; set; }
        /// <summary>
        /// A plain bool here, while SupportTickets holds this and UserMadeChanges as bool?, so a
        /// null from there cannot be stored in this type as it stands.
        /// </summary>
        public bool SupportPersonMadeChanges { get; set; }
        public bool UserMadeChanges { get; set; }
        public bool CounterIsNotAllocated { get; set; }
        public DateTime? TicketCloseDateTime { get; set; }
        public DateTime? TicketProposeToCloseDateTime { get; set; }
        /// <summary>
        /// Held as one string rather than a collection, as is BranchIds below.
        /// </summary>
        public string SupportTicketTagIds { get; set; }
        public string BranchIds { get; set; }
        public long TicketBookmarkLevel { get; set; }
        public long TicketSupportPersonOdooUserId { get; set; }
        public long CategoryId { get; set; }
        public bool CategoryChangedBySupport { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public long ActionLogId { get; set; }
        public int PendingAction { get; set; }
        public DateTime PendingActionDateTime { get; set; }
        public int SpecialStatus { get; set; }
        public int CatchUpEmailStatus { get; set; }
        public long SubCategoryId { get; set; }
        public DateTime? SupportTicketEta { get; set; }
        public bool IsMeta { get; set; }
        /// <summary>
        /// These two names are the only fields this type has that SupportTickets lacks.
        /// </summary>
        public string CategoryName { get; set; }
        public string SubCategoryName { get; set; }
    }
}

/*
 * Holds one support ticket as settable properties with no logic: two identifiers, status codes as
 * ints, people and contact text, category ids, a run of dates and flags, and the ProposedAction,
 * Symptoms and Diagnostics text. SupportTicketCategoriesView repeats every field here up to
 * IsMeta.
 */
using System;

namespace FensaTix.Database.SupportPortal
{
    public class SupportTickets
    {
        /// <summary>
        /// A ticket has both this Guid and the long Id below;
        /// SupportTicketLineDetails.SupportTicketId and TicketChats.TicketId are strings, so
        /// matching them against either needs a conversion.
        /// </summary>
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
        /// Non-nullable, so an unset follow-up time reads as DateTime.MinValue.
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
        /// Nullable here, but a plain bool in both view types.
        /// </summary>
        public bool? SupportPersonMadeChanges { get; set; }
        public bool? UserMadeChanges { get; set; }
        public bool CounterIsNotAllocated { get; set; }
        public DateTime? TicketCloseDateTime { get; set; }
        public DateTime? TicketProposeToCloseDateTime { get; set; }
        /// <summary>
        /// Stored as one string rather than a collection, like BranchIds.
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
        public string ThirdPartyTicketId { get; set; }
        public long SubSubCategoryId { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so null, zero and any other number are all distinct
        /// values.
        /// </summary>
        public int? VisibleToCustomer { get; set; }
        public string ProposedAction { get; set; }
        public string Symptoms { get; set; }
        public string Diagnostics { get; set; }
    }
}

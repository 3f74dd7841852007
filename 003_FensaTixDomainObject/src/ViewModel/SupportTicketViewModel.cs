/*
 * Support ticket models. SupportTicketExternalVM is the short shape for a ticket from outside:
 * subject, category, message, source, level, branch and reference ids. SupportTicketsVM is the
 * full ticket record. It holds status, requester and support person, the dates, three category
 * levels, pending action, flags and notes.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class SupportTicketExternalVM
    {
        public string TicketSubject { get; set; }
        public long CategoryId { get; set; }
        public string MessageContent { get; set; }
        public long TicketSource { get; set; }
        public string IssueLevel { get; set; }
        /// <summary>
        /// BranchIds is a string beside the single long BranchId. This type keeps no link between
        /// them, and the same pair appears in SupportTicketsVM.
        /// </summary>
        public string BranchIds { get; set; }
        public long BranchId { get; set; }
        public string TicketReferenceId { get; set; }
        /// <summary>
        /// SupportTicketGuid is a string here but SupportTicketsVM.SupportTicketId is a Guid, so
        /// matching them needs parsing.
        /// </summary>
        public string SupportTicketGuid { get; set; }
    }

    public class SupportTicketsVM
    {
        /// <summary>
        /// The ticket carries two identifiers: this Guid and the numeric Id below it.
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
        /// FollowUpDateTime, PendingActionDateTime, CreateDateTime and LastUpdateDateTime are
        /// non-nullable and read DateTime.MinValue when unset. The close, propose-to-close and ETA
        /// times are nullable and stay null.
        /// </summary>
        public DateTime FollowUpDateTime { get; set; }
        public string InternalNote { get; set; }
        public string ProposedClosedStatus { get; set; }
        public long? UserId { get; set; }
        public string CcemailAddress { get; set; }
        public string UserName { get; set; }
        public bool IsReseller { get; set; }
        public string RequesterEmailAddress { get; set; }
        /// <summary>
        /// Nullable flags, so "no value" is distinct from false.
        /// </summary>
        public bool? SupportPersonMadeChanges { get; set; }
        public bool? UserMadeChanges { get; set; }
        public bool CounterIsNotAllocated { get; set; }
        public DateTime? TicketCloseDateTime { get; set; }
        public DateTime? TicketProposeToCloseDateTime { get; set; }
        /// <summary>
        /// Tag ids are held in one string, so the separator is whatever the writer used.
        /// </summary>
        public string SupportTicketTagIds { get; set; }
        public string BranchIds { get; set; }
        public long TicketBookmarkLevel { get; set; }
        /// <summary>
        /// A separate nullable numeric id held beside the TicketSupportPerson name string. The type
        /// does not require the two to refer to the same person.
        /// </summary>
        public long? TicketSupportPersonOdooUserId { get; set; }
        public long CategoryId { get; set; }
        public bool CategoryChangedBySupport { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public long ActionLogId { get; set; }
        public int PendingAction { get; set; }
        public DateTime PendingActionDateTime { get; set; }
        public int SpecialStatus { get; set; }
        public int CatchUpEmailStatus { get; set; }
        /// <summary>
        /// CategoryId, SubCategoryId and SubSubCategoryId are all longs that read 0 when unset.
        /// </summary>
        public long SubCategoryId { get; set; }
        public DateTime? SupportTicketEta { get; set; }
        public bool IsMeta { get; set; }
        public string ThirdPartyTicketId { get; set; }
        public long SubSubCategoryId { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so it can hold more than two values or none.
        /// </summary>
        public int? VisibleToCustomer { get; set; }
        public string ProposedAction { get; set; }
        public string Symptoms { get; set; }
        public string Diagnostics { get; set; }
    }
}

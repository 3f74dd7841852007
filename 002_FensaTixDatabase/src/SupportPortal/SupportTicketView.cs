/*
 * Wider ticket record that adds customer, company, site and task progress fields to a subset of
 * the ticket fields. Several values that SupportTickets holds as plain types are nullable here,
 * such as CompanyId, IsReseller, SpecialStatus and LastUpdateDateTime, while
 * SupportPersonMadeChanges and UserMadeChanges go the other way. No logic runs in it.
 */
using System;

namespace FensaTix.Database.SupportPortal
{
    public class SupportTicketView
    {
        public long? SupportContractSubscription { get; set; }
        public string CustomerProjectIds { get; set; }
        public string CompanyName { get; set; }
        public string SiteName { get; set; }
        public int ProductType { get; set; }
        public Guid SupportTicketId { get; set; }
        public string SupportTicketPrefix { get; set; }
        public long Id { get; set; }
        public DateTime FollowUpDateTime { get; set; }
        /// <summary>
        /// Named Eta here but SupportTicketEta in SupportTickets and SupportTicketCategoriesView.
        /// </summary>
        public DateTime? Eta { get; set; }
        public string TicketSubject { get; set; }
        public long CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string IssueLevel { get; set; }
        public string ServerGuid { get; set; }
        /// <summary>
        /// This id and the three after it may each be null; reading Value on one that is null
        /// throws InvalidOperationException.
        /// </summary>
        public long? CompanyId { get; set; }
        public long? SiteId { get; set; }
        public Guid? MagicMirrorCompanyId { get; set; }
        public long? NurseryId { get; set; }
        public string UserName { get; set; }
        public string CounterSerials { get; set; }
        public string RequesterName { get; set; }
        public string RequesterEmailAddress { get; set; }
        public DateTime CreateDateTime { get; set; }
        public int TicketStatus { get; set; }
        /// <summary>
        /// This and HasOutStandingTask are nullable ints, the second not a bool, so code must test
        /// for null before using either.
        /// </summary>
        public int? TaskProgression { get; set; }
        public int? HasOutStandingTask { get; set; }
        public int PendingAction { get; set; }
        public DateTime PendingActionDateTime { get; set; }
        public long TicketBookmarkLevel { get; set; }
        /// <summary>
        /// int? here but int in SupportTickets, so copying a null into a ticket needs a chosen
        /// fallback.
        /// </summary>
        public int? SpecialStatus { get; set; }
        public long TicketSupportPersonOdooUserId { get; set; }
        public string TicketSupportPerson { get; set; }
        public string CcemailAddress { get; set; }
        public string InternalNote { get; set; }
        public bool? IsReseller { get; set; }
        public DateTime? TicketCloseDateTime { get; set; }
        public DateTime? LastUpdateDateTime { get; set; }
        /// <summary>
        /// Plain bool, though SupportTickets holds these two as bool?.
        /// </summary>
        public bool SupportPersonMadeChanges { get; set; }
        public bool UserMadeChanges { get; set; }
        public long? FfccompanyId { get; set; }
    }
}

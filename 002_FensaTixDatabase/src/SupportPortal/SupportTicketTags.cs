namespace FensaTix.Database.SupportPortal
{
    /// <summary>
    /// Ids of these rows appear inside SupportTickets.SupportTicketTagIds as text, not through a
    /// foreign key.
    /// </summary>
    public class SupportTicketTags
    {
        public long Id { get; set; }
        public string TagName { get; set; }
    }
}

namespace FensaTix.Database.SupportPortal
{
    /// <summary>
    /// Id is long here, while SupportTickets.SpecialStatus is int.
    /// </summary>
    public class SupportTicketSpecialStatus
    {
        public long Id { get; set; }
        public string SpecialStatusName { get; set; }
    }
}

/*
 * Tracks a ticket Guid for a serial, company and branch, with an open flag, an int type, a prefix
 * id and a server guid string.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OpenTickets
    {
        public long Id { get; set; }
        public Guid TicketId { get; set; }
        public string CompanySerial { get; set; }
        public string Serial { get; set; }
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        public bool IsTicketOpen { get; set; }
        public int TicketType { get; set; }
        public string TicketPrefixId { get; set; }
        public string ServerGuid { get; set; }
    }
}

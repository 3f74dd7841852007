/*
 * Matches the account creation job field for field, except that it carries an invoice details
 * string in place of customer details.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class SageInvoiceCreationJob
    {
        public Guid Id { get; set; }
        public DateTime AddedDateTime { get; set; }
        public bool IsCreatedInSage { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public string TryCount { get; set; }
        public string ErrorDetails { get; set; }
        public string InvoiceDetails { get; set; }
        public string Country { get; set; }
    }
}

/*
 * Holds a company's credit balance per financial entity; CreditBalance is a whole-number long, so
 * credits have no fractions.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyCredits
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long CreditBalance { get; set; }
        public long FinancialEntityId { get; set; }
    }
}

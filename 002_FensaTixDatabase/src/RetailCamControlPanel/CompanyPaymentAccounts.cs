/*
 * A company's balance in one currency for one financial entity, kept as a decimal so amounts keep
 * exact digits.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyPaymentAccounts
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public string Currency { get; set; }
        public decimal CurrencyBalance { get; set; }
        public long FinancialEntityId { get; set; }
    }
}

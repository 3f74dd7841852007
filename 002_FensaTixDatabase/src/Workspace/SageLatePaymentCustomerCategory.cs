/*
 * Pairs a long Id with a Category label string, nothing more.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SageLatePaymentCustomerCategory
    {
        public long Id { get; set; }
        public string Category { get; set; }
    }
}

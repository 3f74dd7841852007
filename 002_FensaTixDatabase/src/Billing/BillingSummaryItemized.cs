/*
 * A link row that joins one billing summary to one usage detail record through their string ids.
 */
using System;

namespace FensaTix.Database.Billing
{
    public partial class BillingSummaryItemized
    {
        public string Id { get; set; }
        public string BillingSummaryId { get; set; }
        public string UsageDetailId { get; set; }
    }
}

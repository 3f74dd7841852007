/*
 * Holds sales figures for an area at a value time (transaction count, units sold, sales amount and
 * average amount) and the time the row was created.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaTransactionDatas
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public long TransactionCount { get; set; }
        public long UnitSold { get; set; }
        public double SalesAmount { get; set; }
        public double AverageAmount { get; set; }
        public DateTime RowCreatedDateTime { get; set; }
    }
}

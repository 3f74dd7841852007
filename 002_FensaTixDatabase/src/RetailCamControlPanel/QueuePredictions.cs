/*
 * Stores one queue forecast for an area, branch and company: arrival and service rates, cashier
 * count, sales conversion and shopping time as inputs, the method used, and predicted queue time,
 * length and total time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class QueuePredictions
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? PredictionDateTime { get; set; }
        /// <summary>
        /// Every input and output here is nullable, so any of them may be missing and must be
        /// null-checked before arithmetic.
        /// </summary>
        public double? ArrivalRate { get; set; }
        public double? ServiceRate { get; set; }
        public int? NumberOfCashiers { get; set; }
        public double? SalesConversion { get; set; }
        public double? ShoppingDuration { get; set; }
        public string PredictionMethod { get; set; }
        public double? PredictionQueueTime { get; set; }
        public double? PredictionQueueLength { get; set; }
        public double? PredictionQueueAndServeTime { get; set; }
    }
}

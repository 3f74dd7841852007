/*
 * Stores one forecast for an area, branch and company at a given time granularity and metric, as a
 * predicted value with lower and upper bounds and a confidence level.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PredictiveAnalyzationValues
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public string TimeGranularity { get; set; }
        public string MetricCode { get; set; }
        public DateTime? PredictionDateTime { get; set; }
        /// <summary>
        /// Nothing here forces PredictionLower &lt;= Prediction &lt;= PredictionUpper, so readers
        /// should not assume that order.
        /// </summary>
        public double Prediction { get; set; }
        public double PredictionLower { get; set; }
        public double PredictionUpper { get; set; }
        /// <summary>
        /// An integer, so a level such as 95 is stored as a whole number and not as 0.95.
        /// </summary>
        public int ConfidenceLevel { get; set; }
        public string CameraSerial { get; set; }
    }
}

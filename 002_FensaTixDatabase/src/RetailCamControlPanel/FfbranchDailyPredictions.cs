/*
 * A prediction date for a branch, linked only by BranchId with no object reference.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchDailyPredictions
    {
        public long Id { get; set; }
        public DateTime PredictionDate { get; set; }
        public long BranchId { get; set; }
    }
}

/*
 * Holds last-year and this-year Ff and transaction counts for a date, with their percentage
 * changes as doubles and a weather string. The percentages are stored here, not computed from the
 * counts.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfdailyPredictions
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
        public int LastYearFf { get; set; }
        public int ThisYearFf { get; set; }
        public int LastYearTransactionCount { get; set; }
        public int ThisYearTransactionCount { get; set; }
        public double PercentageChangeFf { get; set; }
        public double PercentageChangeTransactionCount { get; set; }
        public string Weather { get; set; }
        public long BranchDailyPredictionId { get; set; }
    }
}

/*
 * Logs one precount training run, with its type, the id it applies to, a status code, a time and
 * free-text log output.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PrecountTrainLogs
    {
        public long RowId { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// What TypeId refers to depends on Type, so read the two together.
        /// </summary>
        public long TypeId { get; set; }
        public int PrecountType { get; set; }
        public DateTime CreateDateTime { get; set; }
        public int PrecountTrainingStatus { get; set; }
        public string Log { get; set; }
    }
}

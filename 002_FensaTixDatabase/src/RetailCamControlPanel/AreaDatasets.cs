/*
 * Stores a metric's details string for an area under a metric id, together with the time the row
 * was created.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaDatasets
    {
        public long Id { get; set; }

        public long AreaId { get; set; }

        public long MetricId { get; set; }

        public string MetricDetails { get; set; }

        public DateTime CreatedDateTime { get; set; }
    }
}

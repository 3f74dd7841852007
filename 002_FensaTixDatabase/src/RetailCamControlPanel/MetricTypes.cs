/*
 * A named metric type with a details string and a creation time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricTypes
    {
        public long Id { get; set; }
        public string Details { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string Name { get; set; }
    }
}

/*
 * Keeps hourly in and out counts for an area, storing both ValueDateTime and ValueTimestamp, with
 * a navigation property to its Ffareas record.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfareaHourlies
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public DateTime ValueTimestamp { get; set; }

        public virtual Ffareas Area { get; set; }
    }
}

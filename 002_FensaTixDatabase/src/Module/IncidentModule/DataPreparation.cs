/*
 * Holds one data preparation record as plain properties with no logic. RuleId is the only nullable
 * id, so it may be absent, while CompanyId and EntityType read 0 until set. UtcDataStartDateTime
 * and UtcDataEndDateTime are both nullable, so neither bound is guaranteed.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class DataPreparation
    {
        public long Id { get; set; }
        public int Status { get; set; }
        public DateTime? UtcCreatedDateTime { get; set; }
        public DateTime? UtcUpdatedDateTime { get; set; }
        public int TriggerBy { get; set; }
        public DateTime? UtcDataStartDateTime { get; set; }
        public DateTime? UtcDataEndDateTime { get; set; }
        public string EntityList { get; set; }
        public string Metric { get; set; }
        public string IncidentId { get; set; }
        public long CompanyId { get; set; }
        public long? RuleId { get; set; }
        public long EntityType { get; set; }
        public int TimeGranularity { get; set; }
    }
}

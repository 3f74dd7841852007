/*
 * Configures one scheduled run of a report: a name, a schedule time, an active flag, an output
 * template, frequency and period codes, recipients and an entity type and id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportSchedulerSettings
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long ReportId { get; set; }
        public DateTime Schedule { get; set; }
        public bool Active { get; set; }
        public string OutputTemplate { get; set; }
        /// <summary>
        /// Frequency is a numeric code, and FrequencyValue carries its detail as text.
        /// </summary>
        public long Frequency { get; set; }
        public string FrequencyValue { get; set; }
        public long ReportPeriod { get; set; }
        /// <summary>
        /// All recipients sit in one string, so any splitting into addresses happens elsewhere.
        /// </summary>
        public string Recipients { get; set; }
        public long CompanyId { get; set; }
        public string SchedulerEntityType { get; set; }
        public string SchedulerEntityId { get; set; }
    }
}

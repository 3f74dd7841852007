/*
 * One threshold value for a metric definition, with its type, default flag, timestamps, soft
 * deletion and server Guid.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricThresholdConfigurations
    {
        public long Id { get; set; }
        public double ThresholdValue { get; set; }
        public string TypeId { get; set; }
        public int Type { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? UpdatedDateTime { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        public Guid ServerGuid { get; set; }
        public bool IsCreatedOnClientServer { get; set; }
        /// <summary>
        /// MetricDefinitionId and MetricDefinition are set independently, so changing one does not
        /// change the other in this class.
        /// </summary>
        public long MetricDefinitionId { get; set; }
        public bool IsDefault { get; set; }

        public virtual MetricDefinitions MetricDefinition { get; set; }
    }
}

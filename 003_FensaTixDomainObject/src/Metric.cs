/*
 * Read-only snapshot of a metric definition record, built only through Create. A null record makes
 * the constructor throw a NullReferenceException.
 */
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.DomainObject
{
    public class Metric
    {
        public long Id { get; }
        public string MetricCode { get; }
        public long ThresholdIndex { get; }
        public string ThresholdDefinition { get; }

        private Metric(MetricDefinitions metricDefinitionEntity)
        {
            Id = metricDefinitionEntity.Id;
            MetricCode = metricDefinitionEntity.MetricCode;
            // ThresholdIndex is filled from the record's ThresholdCount. WashroomArea compares it
            // with the index it supports for each metric code.
            ThresholdIndex = metricDefinitionEntity.ThresholdCount;
            ThresholdDefinition = metricDefinitionEntity.ThresholdDefinition;
        }

        public static Metric Create(MetricDefinitions metricDefinitionEntity)
        {
            return new Metric(metricDefinitionEntity);
        }
    }
}

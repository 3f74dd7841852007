/*
 * Builds a threshold configuration together with the metric definition it refers to. Create looks
 * the definition up by MetricDefinitionId through one repository shared by all instances. It wraps
 * the result as a Metric and copies the configuration's id, level, level id and value. The
 * protected parameterless constructor lets subclasses set these protected properties themselves.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using System;

namespace FensaTix.DomainObject
{
    public class MetricThreshold
    {
        /// <summary>
        /// Static, so one repository instance serves every threshold once the getter below has
        /// created it.
        /// </summary>
        private static MetricDefinitionsRepository _metricDefinitionsRepository;

        public long Id { get; protected set; }
        public Metric Metric { get; protected set; }
        public DataRetrievalLevel Type { get; protected set; }
        public string TypeId { get; protected set; }
        public double ThresholdValue { get; protected set; }

        private static MetricDefinitionsRepository MetricDefinitionsRepository
        {
            get
            {
                if (_metricDefinitionsRepository == null) _metricDefinitionsRepository = new MetricDefinitionsRepository();
                return _metricDefinitionsRepository;
            }
        }
        protected MetricThreshold(Metric metric, MetricThresholdConfigurations metricThresholdConfigurationsEntity)
        {
            Id             = metricThresholdConfigurationsEntity.Id;
            // Enum.Parse accepts a member name or a numeric string, so the stored Type converts
            // whichever way it prints. Other text throws.
            Type           = Enum.Parse<DataRetrievalLevel>(metricThresholdConfigurationsEntity.Type.ToString());
            TypeId         = metricThresholdConfigurationsEntity.TypeId;
            ThresholdValue = metricThresholdConfigurationsEntity.ThresholdValue;
            Metric         = metric;
        }

        /// <summary>
        /// Used by WashroomMetricThreshold, which copies every property from an existing threshold.
        /// </summary>
        protected MetricThreshold()
        {
        }

        public static MetricThreshold Create(MetricThresholdConfigurations metricThresholdConfigurationsEntity)
        {
            // Each Create call makes its own definition lookup, so building a list of N thresholds
            // makes N lookups.
            var metricDefinitions = MetricDefinitionsRepository.GetOneById(metricThresholdConfigurationsEntity.MetricDefinitionId);
            var metric            = Metric.Create(metricDefinitions);
            return new MetricThreshold(metric, metricThresholdConfigurationsEntity);
        }
    }
}

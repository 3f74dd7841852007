/*
 * Threshold bound to a washroom area, with its fields copied from a base MetricThreshold.
 * CurrentValue and LastUpdatedDateTime are not stored. Every read fetches the area's Thingsboard
 * timeseries for the metric code again.
 */
using System;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.DomainObject
{
    public class WashroomMetricThreshold : MetricThreshold
    {
        readonly WashroomArea _area;
        public double CurrentValue => GetCurrentValue();
        public DateTime LastUpdatedDateTime => GetLastUpdatedDateTime();

        private WashroomMetricThreshold(WashroomArea area, MetricThreshold metricThreshold)
        {
            _area          = area;
            Id             = metricThreshold.Id;
            Metric         = metricThreshold.Metric;
            Type           = metricThreshold.Type;
            TypeId         = metricThreshold.TypeId;
            ThresholdValue = metricThreshold.ThresholdValue;
        }

        public static WashroomMetricThreshold Create(WashroomArea area, MetricThreshold metricThreshold)
        {
            return new WashroomMetricThreshold(area, metricThreshold);
        }

        private double GetCurrentValue()
        {
            // The value is read as an int and then widened to double. With no TbEntity it is 0,
            // which cannot be told apart from a real zero reading.
            return _area.TbEntity == null ? 0 : _area.TbEntity.GetTimeseriesValue<int>(Metric.MetricCode);
        }

        private DateTime GetLastUpdatedDateTime()
        {
            // With no TbEntity this returns default(DateTime), which is DateTime.MinValue.
            // Otherwise the timeseries timestamp for the metric code is converted through the
            // utility.
            return _area.TbEntity == null ? default : _area.TbEntity.GetTimeseriesTimestamp(Metric.MetricCode);
        }
    }
}

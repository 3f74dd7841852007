/*
 * Shapes for a data retrieval request and its response, plus a health-check input. A request names
 * one metric code, a level with ids, an optional start and end, and interval, time, count and sum
 * modes. A response keys lists of DataObjectVM by string and adds threshold and operating-hour
 * configuration.
 */
using FensaTix.FFCEnum;
using FensaTix.Utility;
using System;
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class DataObjectVM
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        /// <summary>
        /// Read-only and recomputed from ValueDateTime on every read through the ToPythonDateString
        /// extension, so it always follows the current ValueDateTime.
        /// </summary>
        public string Time => ValueDateTime.ToPythonDateString();
        public DateTime ValueDateTime { get; set; }
        public long Timestamp { get; set; }
        public string GroupName { get; set; }
        public double Value { get; set; }
        public string StringValue { get; set; }
    }

    public class DataRetrieverInputVM
    {
        public string MetricCode { get; set; }
        public DataRetrievalLevel Type { get; set; }

        public List<string> TypeIds { get; set; }
        /// <summary>
        /// Nullable, so a request can leave either end of the range unset.
        /// </summary>
        public DateTime? StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public AggregationLevel DataInterval { get; set; }
        public int DataIntervalValue { get; set; }
        public TimeMode TimeMode { get; set; }
        public DataCountMode CountMode { get; set; }
        public SumMode SumBy { get; set; }
    }

    public class DataRetrieverOutputVM
    {
        public DataRetrievalLevel Type { get; set; }
        public List<string> TypeIds { get; set; }
        public List<string> MetricCode { get; set; }
        public Dictionary<string, List<DataObjectVM>> Data { get; set; }
        public ConfigurationVM Configuration { get; set; }
    }

    /// <summary>
    /// Inherits Type, TypeIds and the MetricCode list from MultiTypeMetricVM.
    /// </summary>
    public class HealthcheckInputVM : MultiTypeMetricVM
    {
        public string Resolution { get; set; }
        public List<MetricDataVM> Data { get; set; }
        public ConfigurationVM Configuration { get; set; }
    }

    public class MetricDataVM
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        /// <summary>
        /// Held as a string here, unlike the DateTime ValueDateTime on DataObjectVM.
        /// </summary>
        public string ValueDateTime { get; set; }
        public int FC01 { get; set; }
        public int FC02 { get; set; }
    }

    public class ConfigurationVM
    {
        public List<MetricThresholdOutput> ThresholdList { get; set; }
        public List<OperatingHourVM> OperatingHours { get; set; }
    }

    public class IDDateTimeVM
    {
        public int Type { get; set; }
        public string ID { get; set; }
        public DateTime ValueDateTime { get; set; }
    }


    public class odataResponse
    {
        public List<object> value { get; set; }
    }
}

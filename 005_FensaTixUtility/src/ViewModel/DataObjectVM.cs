/*
 * Request and response shapes for widget data. An input carries a widget id and a query naming
 * metrics, a company, a time range, a retrieval level with ids or codes, an aggregation level and
 * row paging. An output carries a widget id and a list of rows. Each row has company, branch, area
 * and camera identity, a local time, plain counters and lists of typed counts. The output types
 * set their defaults in backing fields, so a row built empty has sentinel ids, empty names and
 * empty lists instead of nulls.
 */
using FensaTix.FFCEnum;
using FensaTix.Utility;
using System;
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    // Input
    public class DataObjectInputVM
    {
        public string WidgetId { get; set; }
        /// <summary>
        /// WidgetId also appears on DataObjectOutputVM, so a response can carry the same id as its
        /// request.
        /// </summary>
        public InputData Query { get; set; }
    }

    public class InputData
    {
        /// <summary>
        /// Backing field starting at 1, so an unset AggregationLevelValue reads 1 rather than 0;
        /// the other InputData members start at null or 0.
        /// </summary>
        private int _AggregationLevelValue = 1;

        public List<MetricVM> Metric { get; set; }
        public string CompanyCode { get; set; }
        public DateTimeVM ValueDateTime { get; set; }
        public DataRetrievalLevel Type { get; set; }
        /// <summary>
        /// TypeId and TypeCode are not initialized and stay null unless the caller sets them.
        /// </summary>
        public List<long> TypeId { get; set; }
        public List<string> TypeCode { get; set; }
        public AggregationLevel AggregationLevel { get; set; }
        public int AggregationLevelValue { get => _AggregationLevelValue; set => _AggregationLevelValue = value; }
        /// <summary>
        /// RowSkip and RowTake both default to 0.
        /// </summary>
        public long RowSkip { get; set; }
        public long RowTake { get; set; }
    }

    public class MetricVM
    {
        public string MetricCode { get; set; }
        /// <summary>
        /// Nullable, so a missing data source reads null instead of the enum's first member.
        /// </summary>
        public DataRetrievalDataSource? DataSource { get; set; }
        public string TopicName { get; set; }
        public string Query { get; set; }
    }

    public class DateTimeVM
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    // Output
    public class DataObjectOutputVM
    {
        public string WidgetId { get; set; }
        public List<OutputData> DataList { get; set; }
    }

    public class OutputData 
    {
        /// <summary>
        /// Ids default to -1 and names to "", so a row built without a company reads CompanyId -1
        /// and CompanyName "" rather than 0 and null; branch, area and camera follow the same rule.
        /// </summary>
        private long _CompanyId = -1;
        private string _CompanyName = "";
        private string _CompanyCode = "";

        private long _BranchId = -1;
        private string _BranchName = "";
        private string _BranchCode = "";

        private long _AreaId = -1;
        private string _AreaName = "";

        private long _CameraId = -1;
        private string _CameraName = "";

        /// <summary>
        /// The counters start at 0, so a row that receives no value for one of them reports zero.
        /// </summary>
        private long _FC01 = 0;
        private long _FC02 = 0;
        private long _FC03 = 0;
        private long _FC04 = 0;

        private long _SO01 = 0;

        private long _PR01 = 0;
        /// <summary>
        /// The list fields start as empty lists, so reading PR02, PR06 or PR07 on a fresh row gives
        /// an empty list; the setters still accept null.
        /// </summary>
        private List<PR02_Output> _PR02 = new List<PR02_Output>();
        private long _PR04 = 0;
        private long _PR05 = 0;
        private List<PR06_Output> _PR06 = new List<PR06_Output>();
        private List<PR07_Output> _PR07 = new List<PR07_Output>();

        /// <summary>
        /// No backing default here, so an unset LocalDateTime reads DateTime.MinValue.
        /// </summary>
        public DateTime LocalDateTime { get; set; }

        public long CompanyId { get => _CompanyId; set => _CompanyId = value; }
        public string CompanyName { get => _CompanyName; set => _CompanyName = value; }
        public string CompanyCode { get => _CompanyCode; set => _CompanyCode = value; }

        public long BranchId { get => _BranchId; set => _BranchId = value; }
        public string BranchName { get => _BranchName; set => _BranchName = value; }
        public string BranchCode { get => _BranchCode; set => _BranchCode = value; }

        public long AreaId { get => _AreaId; set => _AreaId = value; }
        public string AreaName { get => _AreaName; set => _AreaName = value; }

        public long CameraId { get => _CameraId; set => _CameraId = value; }
        public string CameraName { get => _CameraName; set => _CameraName = value; }

        public long FC01 { get => _FC01; set => _FC01 = value; }
        public long FC02 { get => _FC02; set => _FC02 = value; }
        public long FC03 { get => _FC03; set => _FC03 = value; }
        public long FC04 { get => _FC04; set => _FC04 = value; }

        public long SO01 { get => _SO01; set => _SO01 = value; }

        public long PR01 { get => _PR01; set => _PR01 = value; }
        public List<PR02_Output> PR02 { get => _PR02; set => _PR02 = value; }
        public long PR04 { get => _PR04; set => _PR04 = value; }
        public long PR05 { get => _PR05; set => _PR05 = value; }
        public List<PR06_Output> PR06 { get => _PR06; set => _PR06 = value; }
        public List<PR07_Output> PR07 { get => _PR07; set => _PR07 = value; }
    }

    public class PR02_Output
    {
        public int IssueType { get; set; }
        public long Count { get; set; }
    }

    public class PR06_Output
    {
        public string diff { get; set; }
        public long Count { get; set; }
    }


    public class PR07_Output
    {
        public string AnalyzeType { get; set; }
        public long Count { get; set; }
    }

    public class QueryOutput
    {
        /// <summary>
        /// One timestamp paired with a total.
        /// </summary>
        public DateTime ValueDateTime { get; set; }
        public long Total { get; set; }
    }
}

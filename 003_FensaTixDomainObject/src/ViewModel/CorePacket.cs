/*
 * Defines an in-out data record that can be built from one comma-separated line. It also defines
 * an empty SiteInOutData class and an import envelope that pairs a granularity with a list of
 * those records. FromCsv maps fields by position 0 to 17 and substitutes a fixed default for each
 * empty field.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    // Payload of kafka message for an in-out data report
    public class SiteInOutDataKafkaPayload
    {
        public string Serial { get; set; }
        public Int64 DataTimestamp { get; set; }
        public DateTime UploadedLocalDateTime { get; set; }
        public DateTime UploadedUTCDateTime { get; set; }
        public ulong InValue { get; set; }
        public ulong OutValue { get; set; }
        public Int64 CheckpointValue { get; set; }
        public Int64 PeopleTypeId { get; set; }
        public string DataType { get; set; }
        public Int64 RoiId { get; set; }
        public Int64 MetricId { get; set; }
        public Int64 CompanyId { get; set; }
        public Int64 BranchId { get; set; }
        /// <summary>
        /// The -1 default holds only for objects created directly with new, because FromCsv always
        /// overwrites AreaId.
        /// </summary>
        public Int64 AreaId { get; set; } = -1;
        public bool IsOperating { get; set; }
        public DateTime OperateDate { get; set; }
        public bool IsWeekDay { get; set; }
        public bool IsSpecialOp { get; set; }

        /// <summary>
        /// The line must hold at least 18 fields, or indexing throws IndexOutOfRangeException, and
        /// a null line throws at Split. Values are split on every comma with no quoting, so a comma
        /// inside a value shifts all later fields.
        /// </summary>
        public static SiteInOutDataKafkaPayload FromCsv(string csvLine)
        {
            // Example: "A1,1000,,,5,3,0,1,x,2,3,4,5,,,,," gives Serial A1, DataTimestamp 1000,
            // both upload dates 1970-01-01, InValue 5, OutValue 3, BranchId 5, AreaId 0,
            // IsOperating true, IsWeekDay true and IsSpecialOp false.
            string[] valueArray = csvLine.Split(',');
            var obj = new SiteInOutDataKafkaPayload();

            // Split returns empty strings, not nulls, for empty fields, so an empty field is what
            // selects each default.
            obj.Serial = valueArray[0] != null && valueArray[0] != "" ? valueArray[0] : "";
            obj.DataTimestamp = valueArray[1] != null && valueArray[1] != "" ? Convert.ToInt64(valueArray[1]) : 0;
            // Empty date fields become 1970-01-01 rather than DateTime.MinValue. Non-empty ones
            // are parsed by Convert.ToDateTime using the current culture, and an unparsable value
            // throws FormatException.
            obj.UploadedLocalDateTime = valueArray[2] != null && valueArray[2] != "" ? Convert.ToDateTime(valueArray[2]) : new DateTime(1970, 1, 1);
            obj.UploadedUTCDateTime = valueArray[3] != null && valueArray[3] != "" ? Convert.ToDateTime(valueArray[3]) : new DateTime(1970, 1, 1);
            // Convert.ToUInt64 throws on a negative or non-numeric field; for example "-3" raises
            // OverflowException.
            obj.InValue = valueArray[4] != null && valueArray[4] != "" ? (ulong)Convert.ToUInt64(valueArray[4]) : 0;
            obj.OutValue = valueArray[5] != null && valueArray[5] != "" ? (ulong)Convert.ToUInt64(valueArray[5]) : 0;
            obj.CheckpointValue = valueArray[6] != null && valueArray[6] != "" ? Convert.ToInt64(valueArray[6]) : 0;
            obj.PeopleTypeId = valueArray[7] != null && valueArray[7] != "" ? Convert.ToInt64(valueArray[7]) : 0;
            obj.DataType = valueArray[8] != null && valueArray[8] != "" ? valueArray[8] : "";
            obj.RoiId = valueArray[9] != null && valueArray[9] != "" ? Convert.ToInt64(valueArray[9]) : 0;
            obj.MetricId = valueArray[10] != null && valueArray[10] != "" ? Convert.ToInt64(valueArray[10]) : 0;
            obj.CompanyId = valueArray[11] != null && valueArray[11] != "" ? Convert.ToInt64(valueArray[11]) : 0;
            obj.BranchId = valueArray[12] != null && valueArray[12] != "" ? Convert.ToInt64(valueArray[12]) : 0;
            // An empty area field yields 0, not the -1 default the property starts with.
            obj.AreaId = valueArray[13] != null && valueArray[13] != "" ? Convert.ToInt64(valueArray[13]) : 0;
            // Empty boolean fields take different defaults: IsOperating and IsWeekDay become true,
            // and IsSpecialOp becomes false. Convert.ToBoolean accepts only "true" or "false" in
            // any letter case, so "1" throws FormatException.
            obj.IsOperating = valueArray[14] != null && valueArray[14] != "" ? Convert.ToBoolean(valueArray[14]) : true;
            obj.OperateDate = valueArray[15] != null && valueArray[15] != "" ? Convert.ToDateTime(valueArray[15]) : new DateTime(1970, 1, 1);
            obj.IsWeekDay = valueArray[16] != null && valueArray[16] != "" ? Convert.ToBoolean(valueArray[16]) : true;
            obj.IsSpecialOp = valueArray[17] != null && valueArray[17] != "" ? Convert.ToBoolean(valueArray[17]) : false;

            return obj;
        }
    }

    // Used on in-out data import and export
    public class SiteInOutData
    {
    }

    // Envelope for import in-out data
    public class ImportSiteInOutDataRequest
    {
        public int Granularity { get; set; }
        /// <summary>
        /// Holds payloads such as those FromCsv produces, and stays null until it is assigned.
        /// </summary>
        public List<SiteInOutDataKafkaPayload> Data { get; set; }
    }
}

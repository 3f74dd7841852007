/*
 * Has the same shape as TestCsv, with all data columns kept as text and four metadata fields,
 * differing only in the name of the hash id field.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class _11110111011testCsv
    {
        public string Datetime { get; set; }
        public string Storecode { get; set; }
        public string Totaltransactionqty { get; set; }
        public string Totaltransactionvalue { get; set; }
        public string AirbyteAbId { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
        public DateTime AirbyteNormalizedAt { get; set; }
        public string Airbyte11110111011testCsvHashid { get; set; }
    }
}

/*
 * Holds imported CSV rows with every data column, including date, store code and transaction
 * totals, kept as text; the last four fields are metadata columns, and one of them is a nullable
 * timestamp.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class TestCsv
    {
        public string Datetime { get; set; }
        public string Storecode { get; set; }
        public string Totaltransactionqty { get; set; }
        public string Totaltransactionvalue { get; set; }
        public string AirbyteAbId { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
        public DateTime AirbyteNormalizedAt { get; set; }
        public string AirbyteTestCsvHashid { get; set; }
    }
}

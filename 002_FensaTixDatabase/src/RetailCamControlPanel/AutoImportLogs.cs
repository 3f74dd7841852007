/*
 * Logs one run of a company's automatic import with its data type, frequency, time, status, log
 * text and log location; frequency and status are strings here, unlike the int codes in
 * AutoExportLogs.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AutoImportLogs
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string DataType { get; set; }
        public string Frequency { get; set; }
        public DateTime ImportedDateTime { get; set; }
        public string Status { get; set; }
        public string ImportLogs { get; set; }
        public string ImportLogsLocation { get; set; }
    }
}

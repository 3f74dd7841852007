/*
 * Logs one run of a company's automatic export: the data type, frequency code, export time, status
 * code, log text and log file location, and the id of the export it belongs to.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AutoExportLogs
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string DataType { get; set; }
        /// <summary>
        /// Hourly-0, Daily-1, Weekly-2, Monthly-3
        /// </summary>
        public int Frequency { get; set; }
        public DateTime ExportedDateTime { get; set; }
        /// <summary>
        /// 0 - Pending, 1 - Success, 2 - Fail
        /// </summary>
        public int Status { get; set; }
        public string ExportLogs { get; set; }
        public string ExportLogsLocation { get; set; }
        public long AutoExportId { get; set; }
    }
}

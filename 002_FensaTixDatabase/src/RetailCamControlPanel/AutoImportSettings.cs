/*
 * Configures an automatic import of sales data for a company over FTP, SFTP or email. For each
 * field it reads from the incoming file, it keeps a column index beside a string: branch code,
 * date time, total transaction quantity and total transaction value. Along with these it holds the
 * date time format, file name, sales file format, sale time index, import day and the last
 * import's time and status.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AutoImportSettings
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string FtpuserName { get; set; }
        public string Ftppassword { get; set; }
        public string Ftphost { get; set; }
        public int Ftpport { get; set; }
        public string Ftpdirectory { get; set; }
        public string DataType { get; set; }
        /// <summary>
        /// Hourly, Daily
        /// </summary>
        public string Frequency { get; set; }
        /// <summary>
        /// Pairs with BranchCode below; the same index-plus-string pattern repeats for DateTime,
        /// TotalTransQty and TotalTransValue.
        /// </summary>
        public int BranchCodeIndex { get; set; }
        public string BranchCode { get; set; }
        public int DateTimeIndex { get; set; }
        /// <summary>
        /// Inside this class, a bare DateTime in an expression names this string property, so
        /// members of System.DateTime need the full type name there.
        /// </summary>
        public string DateTime { get; set; }
        public string DateTimeFormat { get; set; }
        public int TotalTransQtyIndex { get; set; }
        public string TotalTransQty { get; set; }
        public int TotalTransValueIndex { get; set; }
        public string TotalTransValue { get; set; }
        public string FileName { get; set; }
        public DateTime ImportedDateTime { get; set; }
        /// <summary>
        /// Successful, Failed
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Column not in use
        /// </summary>
        public DateTime ImportDateTime { get; set; }
        public string ImportDay { get; set; }
        public string Email { get; set; }
        public string EncryptionMode { get; set; }
        public string DataConnectionType { get; set; }
        public string SalesFileFormatType { get; set; }
        public string SaleTimeIndex { get; set; }
        public string IsSftp { get; set; }
        public string SftpUsername { get; set; }
        public string SftpPassword { get; set; }
        public string SftpDirectory { get; set; }
        public int? SftpPort { get; set; }
        public string SftpServer { get; set; }
        public string PpkFilePath { get; set; }
        public string PpkFilePassword { get; set; }
    }
}

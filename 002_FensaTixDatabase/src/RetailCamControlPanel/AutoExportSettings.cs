/*
 * Configures one automatic data export for a company. It covers what data and level to export,
 * which period and how often, and when and on which day to send. It also sets the file, date and
 * time format and encryption mode, and where to deliver: by FTP, by SFTP with an optional key
 * file, or by email. It also keeps the time and status of the last export, using the same status
 * codes as AutoExportLogs.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AutoExportSettings
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string FtpuserName { get; set; }
        public string Ftppassword { get; set; }
        public string Ftphost { get; set; }
        public int Ftpport { get; set; }
        public string Ftpdirectory { get; set; }
        public string DataLevel { get; set; }
        public string LevelId { get; set; }
        /// <summary>
        /// Today-0, Yesterday-1, Current week-2, Past week-3, Current month-4, Past month-5
        /// </summary>
        public int Period { get; set; }
        public string DataType { get; set; }
        /// <summary>
        /// YYYY-MM-DD_HH-MM_SS-AA-MM-DD-YYYY-DD-MM-YYYY-DD-MM-YY-YY-MM-DD-YY-DD-MM
        /// </summary>
        public string DateFormat { get; set; }
        /// <summary>
        /// Hourly-0, Daily-1, Weekly-2, Monthly-3
        /// </summary>
        public int Frequency { get; set; }
        /// <summary>
        /// 0 - Pending, 1 - Success, 2 - Fail
        /// </summary>
        public int LastExportStatus { get; set; }
        public DateTime LastExport { get; set; }
        public int ExportType { get; set; }
        public long UserGroupId { get; set; }
        public DateTime SendTime { get; set; }
        public string ExportDay { get; set; }
        public string ExportFormatType { get; set; }
        public string Email { get; set; }
        public string EncryptionMode { get; set; }
        public string DataConnectionType { get; set; }
        /// <summary>
        /// This is a bool, while IsSftp is a string, so the two transport switches must be tested
        /// in different ways.
        /// </summary>
        public bool ToggleFtp { get; set; }
        public string TimeFormat { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string IsSftp { get; set; }
        public string SftpUsername { get; set; }
        public string SftpPassword { get; set; }
        public string SftpDirectory { get; set; }
        /// <summary>
        /// Nullable, unlike Ftpport, so a setting can have no SFTP port at all.
        /// </summary>
        public int? SftpPort { get; set; }
        public string SftpServer { get; set; }
        public string PpkFilePath { get; set; }
        public string PpkFilePassword { get; set; }
    }
}

/*
 * Per-company counter data settings: FTP location and login, a crontab schedule, file-name and
 * data formats, delimiters, date and time formats and a chipset code type.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyCounterSettings
    {
        public long CompanyId { get; set; }
        /// <summary>
        /// Each Is flag pairs by name with the values after it (IsFtp with Host to Password,
        /// IsCrontab with CrontabValue, IsFileName with FileName); nothing here requires those
        /// values when the flag is true.
        /// </summary>
        public bool IsFtp { get; set; }
        public string Host { get; set; }
        public string Directory { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsCrontab { get; set; }
        public string CrontabValue { get; set; }
        public bool IsFileName { get; set; }
        public string FileName { get; set; }
        public string FileFormat { get; set; }
        public bool IsDataFormat { get; set; }
        public string Delimiters { get; set; }
        public string Dataserializeoutput { get; set; }
        public string FileNameDateFormat { get; set; }
        public string DataNameDateFormat { get; set; }
        public string DataType { get; set; }
        public string FileNameTimeFormat { get; set; }
        public int ChipsetCodeType { get; set; }

        public virtual Companies Company { get; set; }
    }
}

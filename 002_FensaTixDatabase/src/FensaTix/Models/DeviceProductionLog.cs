using LoggingManagers.Helper;
using System;

namespace FensaTix.Models
{
    /// <summary>
    /// Device production entry: one production line step of a device and its grade.
    /// </summary>
    public class DeviceProductionLog
    {
        public string CompanySerial { get; set; }
        public string Grade { get; set; }
        public string ActionDetails { get; set; }
        public long UpdatedBy { get; set; }
        public DateTime UploadedLocalDateTime { get; set; }
        public LoggingManagers.Helper.Action Action { get; set; }
    }
}

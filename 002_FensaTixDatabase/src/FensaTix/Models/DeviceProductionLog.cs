using System;

namespace FensaTix.Models
{
    /// <summary>
    /// Device production entry, as 003 Device builds it and the Utility LoggingModule stores it (MongoDB "dbo",
    /// collection "deviceproductionlog").
    /// </summary>
    public class DeviceProductionLog
    {
        public LoggingManagers.Helper.Action Action { get; set; }
        public string ActionDetails { get; set; }
        public string CompanySerial { get; set; }
        public string Grade { get; set; }
        public long UpdatedBy { get; set; }
        public DateTime UploadedLocalDateTime { get; set; }
    }
}

using System;

namespace LoggingManagers.Helper
{
    /// <summary>
    /// Component activity entry, as 003 Component builds it and the Utility LoggingModule stores it (MongoDB "dbo",
    /// collection "componentactivitylog").
    /// </summary>
    public class ComponentActivityLog
    {
        public Action Action { get; set; }
        public string ComponentSerial { get; set; }
        public string DeviceSerial { get; set; }
        public string ActionDetails { get; set; }
        public string Grade { get; set; }
        public string Location { get; set; }
        public long UpdatedBy { get; set; }
        public UpdatedByUserSource UpdatedByUserSource { get; set; }
        public string TestAppVersion { get; set; }
        public string FootFallToolsVersion { get; set; }
        public DateTime UploadedLocalDateTime { get; set; }
        public string ComponentType { get; set; }
    }
}

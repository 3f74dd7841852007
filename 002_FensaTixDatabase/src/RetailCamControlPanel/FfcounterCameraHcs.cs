using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// One health-check report from a counter camera. Most readings are kept as the strings the
    /// camera sent, so parse them with care.
    /// </summary>
    public class FfcounterCameraHcs
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public string Message { get; set; }
        public int ErrorType { get; set; }
        public long Timestamp { get; set; }
        public string CompanyCode { get; set; }
        public string BranchName { get; set; }
        public string InternalIp { get; set; }
        public string Gateway { get; set; }
        public string Mac { get; set; }
        public string Temp { get; set; }
        /// <summary>
        /// Camera current date time
        /// </summary>
        public string DateTime { get; set; }
        public bool Raspicam { get; set; }
        /// <summary>
        /// Memory, Storage and Dstorage are raw longs with no unit shown. Compare them only with
        /// values from the same source.
        /// </summary>
        public long Memory { get; set; }
        public long Storage { get; set; }
        public bool CountingData { get; set; }
        public bool WifiData { get; set; }
        public bool Ntp { get; set; }
        public string Softether { get; set; }
        public string LastBoot { get; set; }
        public string Version { get; set; }
        public bool Dhcp { get; set; }
        public bool IsVideoUploaded { get; set; }
        public string Serial { get; set; }
        public string DatabaseStatus { get; set; }
        public string NetworkStatus { get; set; }
        public string VoltageStatus { get; set; }
        public string SoftetherIp { get; set; }
        public string CameraError { get; set; }
        /// <summary>
        /// Held as text, unlike the bool flags such as Dhcp and Ntp.
        /// </summary>
        public string IsFtp { get; set; }
        /// <summary>
        /// Ffcam record status, at least 1 video uploaded today (1 yes, 0 no)
        /// </summary>
        public string IsFtpuploaded { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public bool Wifi { get; set; }
        public string FloorSpaceLog { get; set; }
        public string HumanDetectLog { get; set; }
        public string ObjectLog { get; set; }
        public string HeartbeatLog { get; set; }
        /// <summary>
        /// Any update counter app done?
        /// </summary>
        public string PatchVersion { get; set; }
        /// <summary>
        /// Physical storage capacity
        /// </summary>
        public long Dstorage { get; set; }
        /// <summary>
        /// Camera's current date time, with appended of the timezone
        /// </summary>
        public string CounterCurrentDateTimeTimezone { get; set; }
        /// <summary>
        /// Camera's current IP Address
        /// </summary>
        public string CounterCurrentHostsIp { get; set; }
        /// <summary>
        /// Camera's last 180 heartbeat
        /// </summary>
        public string OccupancyStatusLog { get; set; }
        /// <summary>
        /// To identify last heartbeat from camera
        /// </summary>
        public string LastHeartbeatBackhaul { get; set; }
        public string Protocol { get; set; }
        /// <summary>
        /// Last 120 logs of camera's OK/Fail status
        /// </summary>
        public string RaspicamStatusLog { get; set; }
        public string CheckWebServerState { get; set; }
    }
}

/*
 * Shapes for device test results. A shared base holds the Grade string, and two results extend it.
 * The baby test result has an untyped Detail, and the depth map result holds a list of target and
 * difference points. BabyTestDetail groups the measured counts, storage, temperature and boot and
 * time-span values.
 */
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class DeviceCommonTestResult
    {
        public string Grade { get; set; }
    }
    public class DeviceBabyTestResult : DeviceCommonTestResult
    {
        /// <summary>
        /// Typed as object, so the compiler does not tie it to BabyTestDetail, and any object can
        /// be stored here.
        /// </summary>
        public object Detail { get; set; }
    }
    public class BabyTestDetail
    {
        public int LastHeartbeatMinuteDifference { get; set; }
        public double StorageLeftInMegabyte { get; set; }
        public double AverageTemperature { get; set; }
        public int CameraErrorCount { get; set; }
        public int WifiNotRunningCount { get; set; }
        public int RaspicamNotRunningCount { get; set; }
        public int RebootCount { get; set; }
        public int AllowedNumberOfReboot { get; set; }
        /// <summary>
        /// These date-times are strings, so their format is whatever the writer used, and nothing
        /// here parses or checks them.
        /// </summary>
        public string LastBootDateTime { get; set; }
        public string StartDateTime { get; set; }
        public string EndDateTime { get; set; }
    }
    public class DeviceDepthMapTestResult : DeviceCommonTestResult
    {
        public List<DeviceDepthMapPoint> PointList { get; set; }
    }
    public class DeviceDepthMapPoint
    {
        public double Target { get; set; }
        public double Difference { get; set; }
    }
}

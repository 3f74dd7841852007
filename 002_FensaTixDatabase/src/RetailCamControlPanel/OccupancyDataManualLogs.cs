/*
 * Logs one manual occupancy value for a camera serial and branch at a data level, with a success
 * flag and an error message. False is also the default for Status.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OccupancyDataManualLogs
    {
        public long Id { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int Value { get; set; }
        public bool Status { get; set; }
        public string ErrorMessage { get; set; }
        public string CameraSerial { get; set; }
        public long BranchId { get; set; }
        public int DataLevel { get; set; }
        public string DataId { get; set; }
    }
}

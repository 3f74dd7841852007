/*
 * Places one device on a floorplan with its lens type, mounting height, usage code and rotation in
 * degrees.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class DevicePlots
    {
        public long Id { get; set; }
        public string DeviceName { get; set; }
        public int CameraLensType { get; set; }
        public double MountingHeight { get; set; }
        public int DeviceUsage { get; set; }
        /// <summary>
        /// The floorplan is held both as FloorplanId and as FloorplanGuid, and the Floorplan
        /// navigation gives the SiteFloorplanDetails record itself.
        /// </summary>
        public long FloorplanId { get; set; }
        public string DeviceId { get; set; }
        public string DeviceSerial { get; set; }
        public double RotateDegree { get; set; }
        public Guid FloorplanGuid { get; set; }

        public virtual SiteFloorplanDetails Floorplan { get; set; }
    }
}

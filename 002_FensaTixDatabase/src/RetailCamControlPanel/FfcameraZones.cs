namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraZones
    {
        public long Id { get; set; }
        public string ZoneName { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Radius { get; set; }
        public long FloorId { get; set; }
        /// <summary>
        /// FloorId is required, but the navigation key FfbranchFloorId is nullable. A zone can
        /// therefore carry a floor id with no loaded FfbranchFloor.
        /// </summary>
        public long? FfbranchFloorId { get; set; }

        /// <summary>
        /// [Store, Corridor Zones, Activity Level, Summary Heatmap, Backroom]
        /// </summary>
        public string ZoneType { get; set; }

        /// <summary>
        /// Zone id server generated, to combine with the duplicated zone id on different CCP
        /// </summary>
        public string ManualZoneId { get; set; }

        public virtual FfbranchFloors FfbranchFloor { get; set; }
    }
}

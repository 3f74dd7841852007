using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaPlots
    {
        /// <summary>
        /// One polygon drawn on a floorplan for an area.
        /// </summary>
        public long Id { get; set; }
        public string PolygonName { get; set; }
        public string Color { get; set; }
        public long FloorplanId { get; set; }
        /// <summary>
        /// Since 2022-10-04, this column will be no use.  We no longer use fixed floorplan
        /// image.  Floorplan image will be uploaded daily by customers.  
        /// </summary>
        public Guid FloorplanGuid { get; set; }
        /// <summary>
        /// Names the polygon inside the floorplan drawing. It is distinct from Id.
        /// </summary>
        public string FloorPlanPolygonId { get; set; }
        public long AreaId { get; set; }
        public int PlotType { get; set; }
        /// <summary>
        /// The rotation is given in degrees.
        /// </summary>
        public double RotateDegree { get; set; }

        public virtual SiteFloorplanDetails Floorplan { get; set; }

    }
}

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaCameraLinkageView
    {
        /// <summary>
        /// Every row is one area paired with one linked camera.
        /// </summary>
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        /// <summary>
        /// Presently we only support single branch server, this field is redundant.
        /// </summary>
        public long BranchId { get; set; }
        /// <summary>
        /// Presently we only support single branch server, this field is redundant.
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// Presently we only support single branch server, this field is redundant.
        /// </summary>
        public string BranchCode { get; set; }
        public long AreaId { get; set; }
        public string AreaName { get; set; }
        public int AreaType { get; set; }
        /// <summary>
        /// The camera columns are nullable, so an area with no camera still appears, with empty
        /// camera fields.
        /// </summary>
        public long? CameraId { get; set; }
        public string CameraSerial { get; set; }
        public string CameraName { get; set; }
        /// <summary>
        /// A nullable ROI identifier. It is null when the link has no ROI.
        /// </summary>
        public int? RoiId { get; set; }
        public string Location { get; set; }
    }
}

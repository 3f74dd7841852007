/*
 * Flat record placing one camera under its branch and company with an optional area; it carries
 * both single names and plural name fields.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanySiteAreaDeviceView
    {
        public string CompanyNames { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public string BranchNames { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        /// <summary>
        /// IsAreaExist and AreaId are nullable while CameraId and BranchId are not, so a camera can
        /// appear with no area.
        /// </summary>
        public bool? IsAreaExist { get; set; }
        public string AreaNames { get; set; }
        public long? AreaId { get; set; }
        public string AreaName { get; set; }
        public long CameraId { get; set; }
        public string CameraName { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
    }
}

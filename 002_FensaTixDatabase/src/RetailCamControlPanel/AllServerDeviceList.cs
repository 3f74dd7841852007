/*
 * Lists a device with its server, company and branch; company and branch ids are nullable, so a
 * row can lack either and still appear.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class AllServerDeviceList
    {
        public string ServerGuid { get; set; }
        public string ServerName { get; set; }
        public long? CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public long? BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string Serial { get; set; }
        public string CompanySerial { get; set; }
        public string CameraName { get; set; }
        /// <summary>
        /// Both measures are nullable ints, so null stays distinct from zero.
        /// </summary>
        public int? LowStorageCount { get; set; }
        public int? HighTemperature { get; set; }
    }
}

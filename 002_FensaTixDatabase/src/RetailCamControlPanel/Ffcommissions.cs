/*
 * Records each commissioned device with its network, proxy, FTP, time, repair, return, warranty,
 * order and tracking details, plus attached images. Each image carries the commission's id and a
 * back reference, and the commission owns a collection of images that starts empty. Nullable
 * DateTime and bool members can be left null, while the non-nullable DateTime members read
 * DateTime.MinValue until set.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// One image URL for a commission. FfcommissionId and the Ffcommission reference are set
    /// independently, so code adding an image should point both at the same commission.
    /// </summary>
    public class FfcommissionImages
    {
        public long Id { get; set; }
        public string ImageUrl { get; set; }
        public long FfcommissionId { get; set; }

        public virtual Ffcommissions Ffcommission { get; set; }
    }

    public class Ffcommissions
    {
        /// <summary>
        /// Nullable but initialized to false, so a new instance reads false rather than null; the
        /// initializer runs before the constructor body.
        /// </summary>
        public bool? EndOfLife { get; set; } = false;

        public Ffcommissions()
        {
            // An empty HashSet so images can be added at once; the public setter can still swap it
            // or set it to null.
            FfcommissionImages = new HashSet<FfcommissionImages>();
        }

        public long Id { get; set; }
        public string CompanySerial { get; set; }
        public string Serial { get; set; }
        public string CameraName { get; set; }
        public int Port { get; set; }
        public bool IsDhcp { get; set; }
        public string Ip { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public string Dns1 { get; set; }
        public string Dns2 { get; set; }
        public string ServerAddress { get; set; }
        public bool IsProxy { get; set; }
        public string ProxyAddress { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public bool IsFtp { get; set; }
        public string Ftpaddress { get; set; }
        public int Ftpport { get; set; }
        public string Ftpusername { get; set; }
        public string Ftppassword { get; set; }
        public string Ftpdirectory { get; set; }
        public string TimeZone { get; set; }
        public bool IsNtp { get; set; }
        public string Ntpserver { get; set; }
        public int Status { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        /// <summary>
        /// A byte array that this class leaves null; nothing here fills or compares it.
        /// </summary>
        public byte[] RowVersion { get; set; }
        public int CameraDegree { get; set; }
        public string CaseColour { get; set; }
        public string Remark { get; set; }
        public string SoldTo { get; set; }
        public bool IsRma { get; set; }
        /// <summary>
        /// RmadateTime and the other nullable dates can hold null when unset, unlike ReturnDate and
        /// RepairRemarkDate, which fall back to DateTime.MinValue.
        /// </summary>
        public DateTime? RmadateTime { get; set; }
        public bool PrintRequired { get; set; }
        public string StoreName { get; set; }
        public string FirmwareVersion { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string Rmaremark { get; set; }
        public string RepairRemark { get; set; }
        public string Warehouse { get; set; }
        public bool IsReturn { get; set; }
        public DateTime ReturnDate { get; set; }
        public string ReturnTo { get; set; }
        public string OdooDoNumber { get; set; }
        public string OdooSoNumber { get; set; }
        public string OdooCustomerName { get; set; }
        public string PreviousVersion { get; set; }
        public DateTime RepairRemarkDate { get; set; }
        public string RepairRemarkApprovedBy { get; set; }
        public long OdooPartnerId { get; set; }
        public string DeliveryAddressAndCountry { get; set; }
        public string ExternalRemarkReason { get; set; }
        public string Variant { get; set; }
        public string Rmalocation { get; set; }
        /// <summary>
        /// A nullable bool, so null is distinct from false.
        /// </summary>
        public bool? IsWarrantyCovered { get; set; }
        public string Cmtype { get; set; }
        public bool IsLoan { get; set; }
        public string ProductCode { get; set; }
        public string ComponentId { get; set; }
        public int DefaultDuration { get; set; }
        public int ExtendedWarrantyDuration { get; set; }
        public int DeviceTrackerStage { get; set; }
        public DateTime? BillingCommencementDate { get; set; }
        public DateTime? DeviceTrackerStageUpdateDateTime { get; set; }
        public DateTime? DataMonitoringCompletionDateTime { get; set; }
        public string CustomerProjectId { get; set; }
        public long ProductionStage { get; set; }
        public string ManufacturingOrderName { get; set; }
        /// <summary>
        /// Nullable, whereas OdooPartnerId is a plain long that reads zero when unset.
        /// </summary>
        public long? OdooUserId { get; set; }
        public string MacAddress { get; set; }

        public string TestGrade { get; set; }
        public string Grade { get; set; }

        /// <summary>
        /// Collection of attached images, started empty by the constructor.
        /// </summary>
        public virtual ICollection<FfcommissionImages> FfcommissionImages { get; set; }
    }
}

/*
 * Tracks one commissioned device by serial and company serial through status, return, repair and
 * RMA stages, with sales references and customer details. RmadateTime is the only nullable date,
 * so the other dates read as DateTime.MinValue until they are set.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class JetsonCommissions
    {
        public long Id { get; set; }
        public string CompanySerial { get; set; }
        public string Serial { get; set; }
        public int Status { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        /// <summary>
        /// Kept as raw bytes; two arrays with equal content are still different references, so
        /// compare them with SequenceEqual rather than ==.
        /// </summary>
        public byte[] RowVersion { get; set; }
        public string Remark { get; set; }
        public bool IsRma { get; set; }
        public DateTime? RmadateTime { get; set; }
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
        /// Nullable, so it has three states: covered, not covered, and not recorded.
        /// </summary>
        public bool? IsWarrantyCovered { get; set; }
        public bool IsLoan { get; set; }
        public string ProductCode { get; set; }
    }
}

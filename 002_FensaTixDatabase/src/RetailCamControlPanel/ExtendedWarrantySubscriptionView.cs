/*
 * Lists, per device serial, the company, branch and partner ids with the sales order number and
 * optional date that go with an extended warranty duration.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class ExtendedWarrantySubscriptionView
    {
        public long Feid { get; set; }

        public string Serial { get; set; }

        public string CompanySerial { get; set; }

        public string ServerGuid { get; set; }

        public long CompanyId { get; set; }

        public string CompanyCode { get; set; }

        public string CompanyName { get; set; }

        public long BranchId { get; set; }

        public string BranchName { get; set; }

        public string BranchCode { get; set; }

        public int? OdooPartnerId { get; set; }

        public string Sonumber { get; set; }

        public DateTime? Sodate { get; set; }

        /// <summary>
        /// The duration is a long here but an int in DeviceTrackers, so copying it across needs a
        /// narrowing cast.
        /// </summary>
        public long  ExtendedWarrantyDuration { get; set; }
    }
}

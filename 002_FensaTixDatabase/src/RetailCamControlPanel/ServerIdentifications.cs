/*
 * Identity and release settings for one server: its name, Guid string, address, reseller and
 * company codes, email, page access, and several firmware and patch status fields kept as text.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ServerIdentifications
    {
        public long Id { get; set; }
        public string ServerName { get; set; }
        /// <summary>
        /// Stored as a string, not System.Guid, so its format is not checked here.
        /// </summary>
        public string Guid { get; set; }
        public string ResellerCompanyCode { get; set; }
        public string CompanyCode { get; set; }
        public bool ShouldUpdate { get; set; }
        public string ServerAddress { get; set; }
        public string AggregationStatus { get; set; }
        public string EmailAddress { get; set; }
        public string FirmwareReleaseStatus { get; set; }
        public string PageAccess { get; set; }
        public string CounterFirmwareReleaseConfig { get; set; }
        public string CounterBetaFirmwareReleaseConfig { get; set; }
        public string CounterSoftPatchReleaseStatus { get; set; }
    }
}

/*
 * Captures one remote installation support request keyed by a Guid, with company, branch and site
 * details, a schedule, job text and a status id. CompanyId and BranchId are required longs; the
 * other numeric and date values may be null.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class InstallationRemoteSupportRequestForm
    {
        public Guid SupportRequestDetailId { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long BranchId { get; set; }
        public string SitePairingCode { get; set; }
        public int? RocketChatChannelId { get; set; }
        public DateTime? ExpectedDateTime { get; set; }
        /// <summary>
        /// Timezone is a separate string beside ExpectedDateTime; nothing here applies it to that
        /// time.
        /// </summary>
        public string Timezone { get; set; }
        public string JobDescription { get; set; }
        public string Itinformation { get; set; }
        public int? JobTypeId { get; set; }
        public DateTime? RequestReceivedDate { get; set; }
        public long? RequestStatusId { get; set; }
        public string CompanyName { get; set; }
        public string Site { get; set; }
        public string NameofSupportChatRoom { get; set; }
    }
}

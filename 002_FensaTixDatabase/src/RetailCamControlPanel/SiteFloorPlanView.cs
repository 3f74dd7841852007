/*
 * Flat row that lists a floor plan with its server Guid, site and company names and ids, and who
 * last updated it and when.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteFloorPlanView
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public string FloorPlanName { get; set; }
        /// <summary>
        /// BranchId, CompanyId and UserId are nullable here, so a listed plan may lack any of them.
        /// </summary>
        public long? BranchId { get; set; }
        public string Site { get; set; }
        public long? CompanyId { get; set; }
        public string Company { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
        public long? UserId { get; set; }
        public string UpdatedBy { get; set; }
    }
}

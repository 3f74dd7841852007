/*
 * Stores one gallery image for a branch and company: its stored location, URL, original location,
 * user Guid and creation time. BranchId is a string here, not an int.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmfacebookPhotoGalleries
    {
        public long Id { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string CompanyCode { get; set; }
        public string ImageLocation { get; set; }
        public string ImageUrl { get; set; }
        public Guid UserId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string OriginalImageLocation { get; set; }
    }
}

/*
 * Has the same fields as MmfacebookPhotoGalleries, in a different order. BranchId is again a
 * string, unlike the int BranchId of Mmbranches.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmwebPhotoGalleries
    {
        public long Id { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string CompanyCode { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string ImageLocation { get; set; }
        public string ImageUrl { get; set; }
        public Guid UserId { get; set; }
        public string OriginalImageLocation { get; set; }
    }
}

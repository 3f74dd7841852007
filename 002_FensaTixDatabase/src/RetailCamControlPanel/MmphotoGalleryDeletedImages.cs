/*
 * Records a file name against a branch, a company and a user Guid. It carries no time of
 * recording.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmphotoGalleryDeletedImages
    {
        public long Id { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string CompanyCode { get; set; }
        public string FileName { get; set; }
        public Guid UserId { get; set; }
    }
}

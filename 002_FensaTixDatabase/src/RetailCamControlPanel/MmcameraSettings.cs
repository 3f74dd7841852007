/*
 * Records a branch's camera Mode, Iso, Av and Tv as strings, along with a company code and an
 * update time. These are the same string form as the lookup types' value fields.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmcameraSettings
    {
        public long Id { get; set; }
        public string BranchId { get; set; }
        public string CompanyCode { get; set; }
        public string Mode { get; set; }
        public string Iso { get; set; }
        public string Av { get; set; }
        public string Tv { get; set; }
        public DateTime UpdatedDateTime { get; set; }
    }
}

/*
 * Reduced daily row holding company and branch identity and the counters Fc01 to Fc04, where Fc03
 * and Fc04 may be null.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SiteDailyDataViewWithSchemaBinded
    {
        public DateTime? ValueDateTime { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        /// <summary>
        /// Text field that sits beside the numeric CompanyId and the CompanyCode. Nothing here
        /// builds it or checks its contents.
        /// </summary>
        public string CompanyCodeCompanyId { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public int Fc01 { get; set; }
        public int Fc02 { get; set; }
        public double? Fc03 { get; set; }
        public int? Fc04 { get; set; }
    }
}

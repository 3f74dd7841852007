/*
 * Flat record of one camera's values at one ValueDateTime, carrying its company and branch ids,
 * names and codes beside them so no joins are needed.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CameraHourlyDataView
    {
        public DateTime ValueDateTime { get; set; }
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public long BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public long CameraId { get; set; }
        public string CameraName { get; set; }
        public string Serial { get; set; }
        public int Fc01 { get; set; }
        public int Fc02 { get; set; }
        public string PatchStatus { get; set; }
        /// <summary>
        /// IsAlive is an int, not a bool, so compare it by value rather than treating it as a flag.
        /// </summary>
        public int IsAlive { get; set; }
    }
}

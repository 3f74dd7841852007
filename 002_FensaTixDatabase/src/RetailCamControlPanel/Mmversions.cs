/*
 * Holds the software name, version and status for a branch. Version is a double, so 1.10 and 1.1
 * are the same value and cannot be told apart.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Mmversions
    {
        public long Id { get; set; }
        public string CompanyCode { get; set; }
        public int BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string SoftwareName { get; set; }
        public double Version { get; set; }
        public string Status { get; set; }
    }
}

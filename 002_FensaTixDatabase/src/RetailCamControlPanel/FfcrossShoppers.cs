/*
 * Holds one branch's weekly cross-shop counts with in and out totals, stamped by date, timestamp,
 * week, branch and company ids.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcrossShoppers
    {
        public long Id { get; set; }
        public int Week { get; set; }
        public DateTime ValueDateTime { get; set; }
        public long ValueTimeStamp { get; set; }
        public int NoCrossShop { get; set; }
        public int CrossOneShop { get; set; }
        public int CrossMultipleShop { get; set; }
        public long BranchId { get; set; }
        public long CompanyId { get; set; }
        public int CrossTwoShop { get; set; }
        public int CrossThreeShop { get; set; }
        public int CrossFourShop { get; set; }
        /// <summary>
        /// Stored rather than computed from the one-, two-, three-, four- and multiple-shop counts,
        /// so nothing keeps it equal to their sum.
        /// </summary>
        public int TotalCrossShop { get; set; }
        public int TotalValueIn { get; set; }
        public int TotalValueOut { get; set; }

        /// <summary>
        /// Set independently of BranchId; CompanyId has no matching reference.
        /// </summary>
        public virtual Ffbranches Branch { get; set; }
    }
}

/*
 * Plain data holders for a commission's detail, nesting CommissionList, then TortelioMini, then
 * the mini commission result; no level is initialised, so each may be null.
 */
using FensaTix.FFCEnum;

namespace FensaTix.DomainObject.ViewModel
{
    public class TortelioMiniVM
    {
        public FfcMiniCommissionResultVM TortelioMiniCommissionResult { get; set; }
    }

    public class CommissionDetailVM
    {
        public string companySerial { get; set; }
        /// <summary>
        /// Held as text, not as a bool.
        /// </summary>
        public string isRMA { get; set; }
        public string variants { get; set; }
        public string remarks { get; set; }
        public string previous_version { get; set; }
        public string productCode { get; set; }
        public CommissionListVM CommissionList { get; set; }
    }

    public class CommissionListVM
    {
        public TortelioMiniVM TortelioMini { get; set; }
    }
}

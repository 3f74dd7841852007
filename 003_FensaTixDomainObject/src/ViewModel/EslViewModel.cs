/*
 * EslVM declares no members. ESLCommission pairs a Serial and a ChipSerial with a ProductCode.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class EslVM
    {
    }
    public class ESLCommission
    {
        public string Serial { get; set; }
        public string ChipSerial { get; set; }
        public string ProductCode { get; set; }
    }
}

/*
 * Holds one product code with its type and a description; nothing links it to a product object.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductCodes
    {
        public long Id { get; set; }
        public string ProductCode { get; set; }
        public string ProductType { get; set; }
        public string Description { get; set; }
    }
}

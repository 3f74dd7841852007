/*
 * Maps a product code to its display name.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductDetails
    {
        public long Id { get; set; }
        public string ProductCode { get; set; }
        public string ProductDisplayName { get; set; }
    }
}

/*
 * Records one stock review line: the quantity of a product missing from a batch, with remarks and
 * an Odoo user id.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class ComponentStockReviewVM
    {
        public string BatchId { get; set; }
        public long ProductId { get; set; }
        public int QtyMissing { get; set; }
        public string Remarks { get; set; }
        public int OdooUserId { get; set; }
    }
}

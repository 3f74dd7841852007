/*
 * Looks up product details by code through one context kept for the repository's lifetime.
 */
using FensaTix.Database.RetailCamControlPanel;
using System.Linq;

namespace FensaTix.Repository
{
    public class RCCP_ProductDetailRepository
    {
        private readonly RetailCamControlPanelContext db;


        public RCCP_ProductDetailRepository()
        {
            db = new RetailCamControlPanelContext();
        }


        public ProductDetails GetOneByManufacturingProductCode(string ManufacturingProductCode)
        {
            // Compares ProductCode with the given code and returns the first match, or null if
            // none matches.
            return db.ProductDetails.Where(w => w.ProductCode == ManufacturingProductCode).FirstOrDefault();
        }

    }
}

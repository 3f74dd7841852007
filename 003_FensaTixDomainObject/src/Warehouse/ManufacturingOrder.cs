/*
 * Fetches the bill-of-materials details of one manufacturing order from the Odoo web API and adds
 * a progression count read from the commission repository. The constructor stores the order code
 * and creates the repository, and GetDetails then uses both.
 */
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;
using RestSharp;
using System.Linq;

namespace FensaTix.DomainObject.Warehouse
{
    public class ManufacturingOrder
    {
        public ManufacturingOrder(string manufacturingOrderCode)
        {
            ManufacturingOrderNumber = manufacturingOrderCode;
            FfcommissionRepository = new FfcommissionRepository();
        }

        protected string ManufacturingOrderNumber { get; set; }

        protected FfcommissionRepository FfcommissionRepository { get; set; }

        public ProductBomVM GetDetails()
        {
            var method = Method.GET;

            var url = $"api/odoo/GetManufacturingOrderDetails?ManufacturingOrder={ManufacturingOrderNumber}";
            // The raw response is converted to a string and deserialized into ApiResponse. A
            // Status other than 200 makes the order count as not found.
            Utility.ViewModel.ApiResponse apiResponse = JsonConvert.DeserializeObject<Utility.ViewModel.ApiResponse>(OdooUtility.CallWebApi(url, method).ToString());

            if (apiResponse.Status != 200)
            {
                throw new IxviTo.NotFoundException("Manufacturing Order");
            }

            var productBomList = JsonConvert.DeserializeObject<System.Collections.Generic.List<ProductBomVM>>(apiResponse.Data.ToString());
            // First throws InvalidOperationException if the returned list is empty, and any
            // entries after the first are ignored.
            var productBomInfo = productBomList.First();
            productBomInfo.Progression = FfcommissionRepository.GetCountByManufacturingOrder(ManufacturingOrderNumber);

            return productBomInfo;
        }
    }
}

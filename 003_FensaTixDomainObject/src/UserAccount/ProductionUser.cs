/*
 * Lists production devices one page at a time from a Cube analytics API, with an optional filter
 * on manufacturing order. GetDeviceList sends two queries with the same filters through
 * CubeUtility.CallApi. The first gets the total row count, and the second gets one ordered page of
 * rows. Each page row becomes a Device, and the page is returned together with the total count in
 * a PagedResponse.
 */
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility.ViewModel;
using FensaTix.Repository;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FensaTix.DomainObject.Device;
using FensaTix.Utility;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.UserAccount
{
    public class ProductionUser : UserAccount
    {
        protected long OdooUserId { get; set; }
        protected long StationId { get; set; }
        private FfcommissionRepository FfcommissionRepository { get; set; }
        public ProductionUser()
        {
            this.FfcommissionRepository = new FfcommissionRepository();
        }

        public override PagedResponse<FensaTix.DomainObject.Device.Device> GetDeviceList(long limit, long offset, string manufacturingOrderNumber)
        {
            List<dynamic> filters = new List<dynamic>();

            // A null order number adds no filter, so every device is counted and listed; an empty
            // string still adds an equals filter.
            if (manufacturingOrderNumber != null)
            {
                CubeFilter manufactoringOrderFilter = new CubeFilter
                {
                    member = "device_production_list_view.ManufacturingOrder",
                    @operator = "equals",
                    values = new List<string>()
                    {
                       manufacturingOrderNumber
                    }
                };
                filters.Add(manufactoringOrderFilter);
            }

            // The count query has the same filters as the page query but no limit or offset, so
            // its count covers every matching row, not just this page.
            CubeQuery cubeQueryCount = new CubeQuery
            {
                measures = new List<string>()
                    {
                        "device_production_list_view.Count"
                    },
                filters = filters.Count > 0 ? filters : new List<dynamic>()
            };

            var resultCount = JsonConvert.DeserializeObject(CubeUtility.CallApi(cubeQueryCount).ToString());

            // A non-null error stops the method here, before the page query is sent.
            if (resultCount.error != null)
            {
                throw new Exception(resultCount.error.ToString());
            }

            // Newest updates come first, and limit and offset choose the page: limit 20 with
            // offset 40 returns rows 41 to 60.
            CubeQuery cubeQuery = new CubeQuery
            {
                order = new List<List<string>>(){
                    new List<string>()
                    {
                        "device_production_list_view.UpdatedDateTime",
                        "desc"
                    }},
                filters = filters.Count > 0 ? filters : new List<dynamic>(),
                dimensions = new List<string>
                    {
                        "device_production_list_view.ProductVariant",
                        "device_production_list_view.ManufacturingOrder",
                        "device_production_list_view.CompanySerial",
                        "device_production_list_view.UserId",
                        "device_production_list_view.UpdatedDateTime",
                        "device_production_list_view.ProductionStage"
                    },
                limit = limit,
                offset = offset
            };

            var result = JsonConvert.DeserializeObject(CubeUtility.CallApi(cubeQuery).ToString());

            if (result.error != null)
            {
                throw new Exception(result.error.ToString());
            }

            List<FensaTix.DomainObject.Device.Device> devices = new List<DomainObject.Device.Device>();

            // Each row is keyed by the full "view.member" names listed in the dimensions above.
            foreach (dynamic data in result.data)
            {
                devices.Add(
                    new Device.Device(new DeviceVM
                    {
                        ProductVariant = data["device_production_list_view.ProductVariant"],
                        ManufacturingOrderNumber = data["device_production_list_view.ManufacturingOrder"],
                        Serial = data["device_production_list_view.CompanySerial"],
                        UserId = data["device_production_list_view.UserId"] == null ? 0 : data["device_production_list_view.UserId"],
                        LastUpdatedDateTime = data["device_production_list_view.UpdatedDateTime"],
                        ProductionStage = data["device_production_list_view.ProductionStage"]
                    })
                );
            }

            return new PagedResponse<FensaTix.DomainObject.Device.Device>
            {
                Value = devices,
                Count = resultCount.data[0]["device_production_list_view.Count"]
            };
        }
    }
}

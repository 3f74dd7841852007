/*
 * Sends HTTP requests to remote APIs and turns their JSON replies into .NET objects. CallWebApi
 * builds a request from one project base URL, JSON headers and an optional JSON body, sends it
 * through TORTELIOUtility.CallApi and passes the reply to HandleRestResponse. CallOdoo uses a
 * different project base URL, lets the caller pick JSON or form-encoded content, and returns the
 * CallApi result without that handling step. Each lookup helper builds a relative path with a
 * query string, calls CallWebApi, converts the result to a string and deserializes it with
 * Newtonsoft.Json. No state is shared between calls, and every member is static except
 * UpsertDeviceSerial.
 */
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;

namespace FensaTix.Utility
{
    public class OdooUtility
    {
        /// <summary>
        /// The url is appended straight onto the base URL with no separator added, so callers pass
        /// relative paths such as "api/Odoo/GetComponentVariants?component=X".
        /// </summary>
        public static object CallWebApi(string url, Method method = Method.GET, object payload = null)
        {
            var baseURL = TORTELIOUtility.GetProjectURL(3);
            var api = new ApiPayload();
            api.URL = baseURL + url;
            api.Method = method;
            api.HeaderList = new List<ApiHeader>()
            {
                new ApiHeader(){Name = "content-type", Value = "application/json"},
                new ApiHeader(){Name = "AppScriptToken", Value = "<APP_SCRIPT_TOKEN>"},
                new ApiHeader(){Name = "SpreadsheetId", Value = "<SPREADSHEET_ID>"}
            };
            // A null payload gives an empty parameter list, so no body is sent. Otherwise the
            // whole payload becomes one JSON string in a single RequestBody parameter, and
            // RestSharp reads that parameter's name as the body's content type.
            api.ParameterList = payload == null ? new List<ApiParameter>() : new List<ApiParameter>()
            {
                new ApiParameter()
                {
                    Name = "application/json",
                    Value = Convert.ToString(JsonConvert.SerializeObject(payload)),
                    Type = ParameterType.RequestBody
                }
            };
            var apiResponse = TORTELIOUtility.CallApi(api);
            return TORTELIOUtility.HandleRestResponse(apiResponse);

        }

        /// <summary>
        /// The caller's parameter list is used as given, and the raw CallApi result is returned
        /// without going through HandleRestResponse.
        /// </summary>
        public static object CallOdoo(string url, Method method, List<ApiParameter> payload = null, bool FormData = false)
        {
            var baseURL = TORTELIOUtility.GetProjectURL(16);
            var allHeaders = new List<ApiHeader>()
            {
                new ApiHeader(){Name = "AppScriptToken", Value = "<APP_SCRIPT_TOKEN>"},
                new ApiHeader(){Name = "SpreadsheetId", Value = "<SPREADSHEET_ID>"}
            };
            // Only the Content-Type header changes here, so the caller must build parameters that
            // match the chosen encoding.
            if (!FormData)
            {
                allHeaders.Add(new ApiHeader() { Name = "Content-Type", Value = "application/json" });
            }
            else
            {
                allHeaders.Add(new ApiHeader() { Name = "Content-Type", Value = "application/x-www-form-urlencoded" });
            }

            var api = new ApiPayload()
            {
                URL = baseURL + url,
                Method = method,
                HeaderList = allHeaders,
                ParameterList = payload,
            };
            return TORTELIOUtility.CallApi(api);
        }



        /// <summary>
        /// This is an instance method, unlike the other helpers. The action logs are posted as a
        /// JSON array, and any status other than 200 raises NotFoundException with the message
        /// "OdooLog failed".
        /// </summary>
        public ApiResponse UpsertDeviceSerial(List<ActionLogViewModel> actionLogs)
        {
            var method = Method.POST;
            var url = "api/odooactionlog/InsertOrUpdateDeviceSerial?currentAction=Insert";
            var response = JsonConvert.DeserializeObject<ApiResponse>(Convert.ToString(CallWebApi(url, method, actionLogs)));
            if (!(response.Status == 200)) // Not 200 Response
            {
                throw new IxviTo.NotFoundException("OdooLog failed");
            }
            return response;
        }
        public static List<object> GetProductDetailWithManufacturingOrder(string ManufacturingOrder)
        {
            var url = "api/Odoo/GetProductVariantByManufacturingOrder?manufacturing_order=" + ManufacturingOrder;
            var method = Method.GET;
            // The handled response is turned back into a string before it is parsed into a list of
            // untyped JSON items.
            var response = JsonConvert.DeserializeObject<List<object>>(Convert.ToString(CallWebApi(url, method)));
            // An empty list is treated as not found, so callers never receive an empty result from
            // this method.
            if (response.Count == 0)
            {
                throw new IxviTo.NotFoundException("Component");
            }
            return response;
        }
        /// <summary>
        /// This overload sends the component name in the query, and the long overload sends
        /// componentType to the same endpoint. Both throw on an empty result.
        /// </summary>
        public static List<object> GetProductVariantPrefixList(string productName)
        {
            var url = "api/Odoo/GetComponentVariants?component=" + productName;
            var method = Method.GET;
            var response = JsonConvert.DeserializeObject<List<object>>(Convert.ToString(CallWebApi(url, method)));
            if (response.Count == 0)
            {
                throw new IxviTo.NotFoundException("Component");
            }
            return response;
        }

        public static List<object> GetProductVariantPrefixList(long componentType)
        {
            var url = "api/Odoo/GetComponentVariants?componentType=" + componentType;
            var method = Method.GET;
            var response = JsonConvert.DeserializeObject<List<object>>(Convert.ToString(CallWebApi(url, method)));
            if (response.Count == 0)
            {
                throw new IxviTo.NotFoundException("Component");
            }
            return response;
        }
        /// <summary>
        /// IsReadyStock is concatenated into the query, so true gives "IsReadyStock=True" and null
        /// gives "IsReadyStock=". The serials go in a JSON body, and an empty result is returned as
        /// it is, with no exception.
        /// </summary>
        public static List<object> CheckDeviceReadyStock(List<string> companySerial, bool? IsReadyStock = true)
        {
            var url = "api/OdooActionLog/CheckDeviceReadyStock2?IsReadyStock=" + IsReadyStock;
            var method = Method.POST;
            var response = JsonConvert.DeserializeObject<List<object>>(Convert.ToString(CallWebApi(url, method, companySerial)));
            return response;

        }
        public static object GetDeviceDetails(string DeviceSerial)
        {
            var url = "api/OdooActionLog/getDeviceSerialDetails?DeviceSerial=" + DeviceSerial;
            var method = Method.GET;
            // Without a target type, DeserializeObject returns Newtonsoft's untyped JSON objects,
            // so callers must read fields dynamically.
            var details = JsonConvert.DeserializeObject(Convert.ToString(CallWebApi(url, method)));
            return details;
        }

        public static object GetBomListByProductCode(string productCode)
        {
            var url = "api/odoo/GetBomListByProductCode?productCode=" + productCode;
            var method = Method.GET;
            var details = JsonConvert.DeserializeObject(Convert.ToString(CallWebApi(url, method)));
            return details;
        }

        public static object ProductWithManufacturingCode(string productCode)
        {
            var url = "api/odoo/ProductWithManufacturingCode?productCode=" + productCode;
            var method = Method.GET;
            var details = JsonConvert.DeserializeObject(Convert.ToString(CallWebApi(url, method)));
            return details;
        }

        /// <summary>
        /// The serial list is posted as a JSON array, and unlike the component lookups an empty
        /// reply is not treated as an error.
        /// </summary>
        public static List<object> CheckCurrentLocationBySerial(List<string> companySerialList)
        {
            var url = "api/odooactionlog/CheckCurrentLocationBySerial";
            var method = Method.POST;
            var response = JsonConvert.DeserializeObject<List<object>>(Convert.ToString(CallWebApi(url, method, companySerialList)));
            return response;
        }
        public static object GetLatestReturnLog(string serial)
        {
            // The serial goes into the query string exactly as passed, and the reply is returned
            // as untyped JSON, as in GetDeviceDetails.
            var url = "api/odooactionlog/GetLatestReturnLog?serial=" + serial;
            var method = Method.GET;
            var details = JsonConvert.DeserializeObject(Convert.ToString(CallWebApi(url, method)));
            return details;
        }
    }
}

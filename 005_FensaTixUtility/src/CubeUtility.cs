/*
 * Turns DevExtreme grid load options and a model type into query bodies for the CubeJs load
 * endpoint, posts them, and maps the JSON results back into typed rows. GetData and
 * GetDataForServiceDiscovery drive the flow. The nested CubeJsPayloadBuilder reads the model's
 * properties to choose measures, dimensions and segments, converts the grid's filter arrays into
 * filter objects, and maps sort, skip and take to order, offset and limit. The body is sent
 * through CallApi or CallAPIFromServiceDiscovery, which resolve the base URL and add a bearer
 * token, falling back to CubeJSByPassToken when none is given. A reply whose error is "Continue
 * wait" is sent again until real results arrive. A second query with only the Count measure and
 * the same filters supplies the total row count.
 */
using DevExtreme.AspNet.Mvc;
using Database;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using System.Linq;
using System.Globalization;
using RestSharp;
using FensaTix.Utility.ViewModel;
using System.Text.Json.Serialization;
using FensaTix.FFCEnum;

namespace FensaTix.Utility
{
    public class CubeUtility
    {
        /// <summary>
        /// The base URL is resolved in this order: the service-discovery lookup when the
        /// ServiceDiscoveryUrl environment variable is set; otherwise the CubeJsURL environment
        /// variable; otherwise the configured project URL. The payload is serialized to JSON and
        /// posted to that base plus "API/v1/load". The result is whatever
        /// TORTELIOUtility.HandleRestResponse makes of the reply.
        /// </summary>
        public static dynamic CallAPIFromServiceDiscovery(dynamic cubePayload, string aToken = null)
        {
            // This assignment is process-wide, so it affects every later ServicePointManager
            // connection in the process, not only this call.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            string baseUrl = "";
            var serviceDiscoveryUrl = Environment.GetEnvironmentVariable("ServiceDiscoveryUrl");
            if (string.IsNullOrEmpty(serviceDiscoveryUrl))
            {
                baseUrl = Environment.GetEnvironmentVariable("CubeJsURL");
                if (string.IsNullOrEmpty(baseUrl))
                    baseUrl = TORTELIOUtility.GetProjectURL(ProjectURL.CubeJs);
            }
            else
                baseUrl = TORTELIOUtility.GetProjectURLFromServiceDiscovery(ProjectURL.CubeJs);
            // The body is serialized here, once, so the caller may pass an anonymous object, an
            // ExpandoObject or any other serializable value.
            string cube_payload = JsonConvert.SerializeObject(cubePayload);
            // Only null falls back to the shared bypass token. An empty string is kept, and the
            // header then reads "Bearer " with no token.
            if (aToken == null)
                aToken = CubeJSByPassToken;
            var param = new ApiPayload
            {
                URL = baseUrl + "API/v1/load",
                Method = Method.POST,
                HeaderList = new List<ApiHeader>()
                {
                    new ApiHeader {Name = "content-type", Value = "application/json"},
                    new ApiHeader {Name = "Authorization", Value = "Bearer " + aToken},
                },
                ParameterList = new List<ApiParameter>()
                {
                    new ApiParameter { Name = "application/json" , Value = cube_payload, Type = ParameterType.RequestBody},
                },
            };
            var response = TORTELIOUtility.CallApi(param);
            return TORTELIOUtility.HandleRestResponse(response);
        }

        /// <summary>
        /// Does the same as CallAPIFromServiceDiscovery, except that the base URL always comes from
        /// TORTELIOUtility.GetProjectURL and no environment variable is read. GetData sends all its
        /// data and count queries through this overload.
        /// </summary>
        public static dynamic CallApi(dynamic cubePayload, string aToken = null)
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            string baseUrl = TORTELIOUtility.GetProjectURL(ProjectURL.CubeJs);
            string cube_payload = JsonConvert.SerializeObject(cubePayload);
            if (aToken == null)
                aToken = CubeJSByPassToken;
            var param = new ApiPayload
            {
                URL = baseUrl + "API/v1/load",
                Method = Method.POST,
                HeaderList = new List<ApiHeader>()
                {
                    new ApiHeader {Name = "content-type", Value = "application/json"},
                    new ApiHeader {Name = "Authorization", Value = "Bearer " + aToken},
                },
                ParameterList = new List<ApiParameter>()
                {
                    new ApiParameter { Name = "application/json" , Value = cube_payload, Type = ParameterType.RequestBody},
                },
            };
            var response = TORTELIOUtility.CallApi(param);
            return TORTELIOUtility.HandleRestResponse(response);
        }

        /// <summary>
        /// Wraps the query, without its limit when that limit is zero, under a "query" key and
        /// sends it with the bypass token, because no token is passed on.
        /// </summary>
        public static dynamic CallApi(CubeQuery cubeQuery)
        {
            dynamic cube_payload = RemoveLimitIfZero(cubeQuery);
            dynamic body = new { query = cube_payload };
            return CallApi(body);
        }

        /// <summary>
        /// Does the same as CallApi(CubeQuery) but forwards the caller's token. A null token still
        /// falls back to CubeJSByPassToken inside CallApi.
        /// </summary>
        public static dynamic CallApiWithAtoken(CubeQuery cubeQuery, string aToken)
        {
            dynamic cube_payload = RemoveLimitIfZero(cubeQuery);
            dynamic body = new { query = cube_payload };
            return CallApi(body, aToken);
        }

        /// <summary>
        /// Posts a multi-query straight through RestSharp instead of TORTELIOUtility. The limit is
        /// fixed at 50000, and a null segment or order is sent as an empty array. The raw response
        /// is returned only for status 200. Any other status throws with the status, URI and error
        /// text.
        /// </summary>
        public static RestSharp.IRestResponse CallCubeJsAPI(string encryptedAToken, bool bypassToken, string cubeSchema, dynamic dimensions, dynamic measures, dynamic filters, dynamic timeDimensions, dynamic segment = null, dynamic order = null)
        {
            string apiEndPoint = "https://cube.example/API/v1/load";
            var bodyPayload = new
            {
                queryType = "multi",
                query = new
                {
                    measures,
                    dimensions,
                    filters,
                    timeDimensions,
                    segment = segment ?? new string[] { },
                    order = order ?? new string[] { },
                    limit = 50000
                }
            };

            var cubeJsClient = new RestClient(apiEndPoint);
            // A timeout of -1 removes the client-side limit, so the thread waits as long as the
            // server holds the connection.
            cubeJsClient.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Contant-Type", "application/json");
            string aToken = null;
            // When bypassToken is true, the shared token replaces encryptedAToken entirely,
            // whatever the caller passed in it.
            if (bypassToken)
                aToken = CubeJSByPassToken;
            else
                aToken = encryptedAToken;
            request.AddHeader("Authorization", "Bearer " + aToken);
            request.AddJsonBody(bodyPayload);
            var response = cubeJsClient.Execute(request);
            // The server can answer 200 with a "Continue wait" error while the query is still
            // running. The same request is sent again once a second until the body no longer holds
            // that text or the status changes.
            while (response.StatusCode == System.Net.HttpStatusCode.OK && response.Content.Contains("{\"error\":\"Continue wait\""))
            {
                System.Threading.Thread.Sleep(1000);
                response = cubeJsClient.Execute(request);
            }
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // The error detail is "" for an empty body. Otherwise the body is parsed and its
                // "error" field is used, or the whole body when that field is empty or missing.
                var responseData = response.Content.IsNullOrEmpty() ? "" : JsonConvert.DeserializeObject<JToken>(response.Content)["error"].IsNullOrEmpty() ? response.Content : JsonConvert.DeserializeObject<JToken>(response.Content)["error"];
                throw new Exception($"CubeJs StatusCode: {response.StatusCode}, ResponseUri: {response.ResponseUri}, Error Message: {response.ErrorMessage}, Error Content: {responseData}");
            }
            return response;
        }

        /// <summary>
        /// Reads the key cubeSchema + "." + data from one result row. A missing, empty or JSON-null
        /// value becomes the default for T: 0, default(DateTime) or "". For example, cubeSchema
        /// "Orders", data "Total", T double and the row {"Orders.Total": 12.5} give 12.5. Any T
        /// other than double, long, int or DateTime returns the value's string form.
        /// </summary>
        public static dynamic IsNullOrEmptyWithDefaultValue<T>(string data, JToken responseData, string cubeSchema)
        {
            if (typeof(T) == typeof(Double))
                return responseData[cubeSchema + "." + data].IsNullOrEmpty() ? (double)0 : responseData[cubeSchema + "." + data].Type == JTokenType.Null ? (double)0 : responseData[cubeSchema + "." + data].ToObject<double>();
            else if (typeof(T) == typeof(Int64))
                return responseData[cubeSchema + "." + data].IsNullOrEmpty() ? (Int64)0 : responseData[cubeSchema + "." + data].Type == JTokenType.Null ? (Int64)0 : responseData[cubeSchema + "." + data].ToObject<Int64>();
            else if (typeof(T) == typeof(int))
                return responseData[cubeSchema + "." + data].IsNullOrEmpty() ? (int)0 : responseData[cubeSchema + "." + data].Type == JTokenType.Null ? (int)0 : responseData[cubeSchema + "." + data].ToObject<int>();
            else if (typeof(T) == typeof(DateTime))
                return responseData[cubeSchema + "." + data].IsNullOrEmpty() ? default(DateTime) : responseData[cubeSchema + "." + data].Type == JTokenType.Null ? default(DateTime) : DateTime.Parse(responseData[cubeSchema + "." + data].ToString(Newtonsoft.Json.Formatting.None).Replace("\"", ""));
            else
                return responseData[cubeSchema + "." + data].IsNullOrEmpty() ? "" : responseData[cubeSchema + "." + data].Type == JTokenType.Null ? "" : responseData[cubeSchema + "." + data].ToString();
        }

        /// <summary>
        /// Copies each public property of the query into an ExpandoObject under the property's own
        /// name. The one exception is "limit", which is left out when it is 0, so the serialized
        /// JSON has no limit key at all. The limit property must hold a boxed Int64, because
        /// unboxing any other type, or null, to Int64 throws.
        /// </summary>
        static dynamic RemoveLimitIfZero(CubeQuery cubeQuery)
        {
            Type type = cubeQuery.GetType();
            IDictionary<string, object> cube_payload = new ExpandoObject();
            foreach (PropertyInfo prop in type.GetProperties())
            {
                string name = prop.Name;
                var value = prop.GetValue(cubeQuery);
                if (name == "limit")
                {
                    if ((Int64)value != 0)
                    {
                        cube_payload.Add(prop.Name, value);
                    }
                }
                else
                {
                    cube_payload.Add(prop.Name, value);
                }
            }
            return cube_payload;
        }
        /// <summary>
        /// Builds one data query from T's properties and the grid options, then works out
        /// totalCount. When getWorkspaceCount and RequireTotalCount are both true, only the count
        /// query runs, and its row is returned as the data. Otherwise the data query runs, and
        /// unless getWorkspaceCount is set, the count either comes from a second query or is reused
        /// from CurrentTotalCount. When getWorkspaceCount is true but RequireTotalCount is false,
        /// totalCount stays 0.
        /// </summary>
        public static IEnumerable<T> GetData<T>(DataSourceLoadOptions loadOptions, string sourceName, out int totalCount, string atoken = null, int CurrentTotalCount = 0, bool getWorkspaceCount = false, int clientPcTimeZone = 0) where T : class
        {
            IEnumerable<T> data = Enumerable.Empty<T>();
            totalCount = 0;
            try
            {
                var model = typeof(T);
                CubeJsPayloadBuilder<object> CJS = new CubeJsPayloadBuilder<object>();
                // With modelColumns null, every builder returns all matching members and leaves
                // validation false. The flag is not read here.
                string[] modelColumns = null; bool validation;
                string[] measures = CJS.MeasuresBuilder(model, sourceName, modelColumns, out validation);
                string[] countMeasure = CJS.CubeMeasureCountBuilder(sourceName);
                string[] dimensions = CJS.DimensionBuilder(model, sourceName, modelColumns, out validation);
                string[] segments = CJS.SegmentsBuilder(model, sourceName, modelColumns, out validation);
                // clientPcTimeZone is an hour offset. It is subtracted only from date texts that
                // none of the fixed formats match; see GetFilterItem.
                List<object> filters = CJS.FiltersBuilder(loadOptions, sourceName, model, clientPcTimeZone);
                int offset = CJS.OffsetBuilder(loadOptions);
                int limit = CJS.LimitBuilder(loadOptions);
                object order = CJS.OrderBuilder(loadOptions, sourceName);
                // When Take is 0, BodyPayloadBuilder turns the limit into 50000. For example, Skip
                // 40 and Take 20 give offset 40 and limit 20.
                object basePayload = CJS.BodyPayloadBuilder(measures, dimensions, segments, filters, order, offset, limit);
                dynamic response = null;

                if (getWorkspaceCount && loadOptions.RequireTotalCount)
                {
                    // The count body holds only the Count measure, with no dimensions or order,
                    // the default offset of 0 and a limit of 50000. It keeps the same segments and
                    // filters, so the count matches the filtered set.
                    object countBase = CJS.BodyPayloadBuilder(countMeasure, null, segments, filters, null);
                    while (true)
                    {
                        var responseJson = CallApi(countBase, atoken);
                        // The reply goes through ToString and is parsed again, so it can be read
                        // as dynamic JSON. A missing error field reads as null, which ends the
                        // loop.
                        response = JsonConvert.DeserializeObject<dynamic>(responseJson.ToString());
                        if (response.error != "Continue wait")
                            break;
                        System.Threading.Thread.Sleep(1000);
                    }
                    // The "sourceName." prefix is removed from the JSON text so that the keys
                    // match T's property names. For example, with sourceName "Sales",
                    // {"Sales.Region":"East"} becomes {"Region":"East"}.
                    var countResult = response.results[0].data.ToString().Replace(sourceName + ".", "");
                    data = JsonConvert.DeserializeObject<IEnumerable<T>>(countResult);
                    // The count is read from the unparsed dynamic reply, where the prefixed key
                    // "Sales.Count" still exists. A missing key gives totalCount 0.
                    JToken workspaceCount = response.results[0].data[0][sourceName + ".Count"];
                    totalCount = workspaceCount != null ? (int)workspaceCount : 0;
                    return data;
                }
                else
                    while (true)
                    {
                        // The data query is sent again once a second for as long as the server
                        // replies "Continue wait".
                        var responseJson = CallApi(basePayload, atoken);
                        response = JsonConvert.DeserializeObject<dynamic>(responseJson.ToString());
                        if (response.error != "Continue wait")
                            break;
                        System.Threading.Thread.Sleep(1000);
                    }
                var dataResult = response.results[0].data.ToString().Replace(sourceName + ".", "");
                data = JsonConvert.DeserializeObject<IEnumerable<T>>(dataResult);
                if (!getWorkspaceCount)
                {
                    // Unlike the workspace count above, this count query drops the segments and
                    // keeps only the filters.
                    object basePayloadWithoutSortingAndLimitAndOffset = CJS.BodyPayloadBuilder(countMeasure, null, null, filters, null);
                    // CurrentTotalCount is the total the caller already has. It is reused without
                    // a request only when it is nonzero and the grid does not ask for a total. For
                    // example, CurrentTotalCount 120 with RequireTotalCount false gives totalCount
                    // 120.
                    if (CurrentTotalCount == 0 || loadOptions.RequireTotalCount)
                    {
                        dynamic responseTotalCount = null;
                        while (true)
                        {
                            responseTotalCount = JsonConvert.DeserializeObject<dynamic>(CallApi(basePayloadWithoutSortingAndLimitAndOffset, atoken).ToString());
                            if (responseTotalCount.error != "Continue wait")
                                break;
                            System.Threading.Thread.Sleep(1000);
                        }
                        JToken dataTotalCount = responseTotalCount.results[0].data[0][sourceName + ".Count"];
                        totalCount = dataTotalCount != null ? (int)dataTotalCount : 0;
                    }
                    else
                    {
                        totalCount = CurrentTotalCount;
                    }
                }
            }
            catch (Exception ex)
            {
                totalCount = 0;
                throw ex;
            }

            return data;
        }

        /// <summary>
        /// Follows the same flow as GetData, but sends through CallAPIFromServiceDiscovery, uses no
        /// segments and passes a time-zone offset of 0. The count is fetched again when Skip is 0
        /// or CurrentTotalCount is 0. For example, Skip 20 with CurrentTotalCount 120 reuses 120,
        /// while Skip 0 always fetches a new count.
        /// </summary>
        public static IEnumerable<T> GetDataForServiceDiscovery<T>(DataSourceLoadOptions loadOptions, string sourceName, out int totalCount, string atoken = null, int CurrentTotalCount = 0) where T : class
        {
            IEnumerable<T> data = Enumerable.Empty<T>();
            totalCount = 0;
            try
            {
                if (loadOptions.Filter != null)
                {
                    // Indexing Filter[0] is a probe only. When it throws, for example on an empty
                    // list, the caller's loadOptions.Filter is set to null, and FiltersBuilder
                    // then sends no filters.
                    try
                    {
                        var test = loadOptions.Filter[0].GetType() == typeof(string);
                    }
                    catch
                    {
                        loadOptions.Filter = null;
                    }
                }
                var model = typeof(T);
                CubeJsPayloadBuilder<object> CJS = new CubeJsPayloadBuilder<object>();
                string[] modelColumns = null; bool validation;

                string[] measures = CJS.MeasuresBuilder(model, sourceName, modelColumns, out validation);
                string[] countMeasure = CJS.CubeMeasureCountBuilder(sourceName);
                string[] dimensions = CJS.DimensionBuilder(model, sourceName, modelColumns, out validation);
                List<object> filters = CJS.FiltersBuilder(loadOptions, sourceName, model, 0);
                int offset = CJS.OffsetBuilder(loadOptions);
                int limit = CJS.LimitBuilder(loadOptions);
                object order = CJS.OrderBuilder(loadOptions, sourceName);
                object basePayload = CJS.BodyPayloadBuilder(measures, dimensions, null, filters, order, offset, limit);
                dynamic result = null;

                // The data query is sent again for as long as the parsed reply carries an error
                // equal to "Continue wait".
                do
                {
                    result = JsonConvert.DeserializeObject<dynamic>(CallAPIFromServiceDiscovery(basePayload, atoken).ToString());
                }
                while (result != null && result.error != null && result.error == "Continue wait");
                System.Threading.Thread.Sleep(1000);

                // Strips the "sourceName." prefix from the keys in the same way as GetData, so
                // that the rows map onto T's properties.
                var dataResult = result.results[0].data.ToString().Replace(sourceName + ".", "");
                data = JsonConvert.DeserializeObject<IEnumerable<T>>(dataResult);
                object basePayloadWithoutSortingAndLimitAndOffset = CJS.BodyPayloadBuilder(countMeasure, null, null, filters, null);
                if (loadOptions.Skip == 0 || CurrentTotalCount == 0)
                {
                    do
                    {
                        result = JsonConvert.DeserializeObject<dynamic>(CallAPIFromServiceDiscovery(basePayloadWithoutSortingAndLimitAndOffset, atoken).ToString());
                    }
                    while (result != null && result.error != null && result.error == "Continue wait");
                    System.Threading.Thread.Sleep(1000);
                    // Here the count is cast without a null check, so the reply's first row must
                    // hold the prefixed Count key.
                    totalCount = (int)result.results[0].data[0][sourceName + ".Count"];
                }
                else
                {
                    totalCount = CurrentTotalCount;
                }
            }
            catch (Exception ex)
            {
                totalCount = 0;
                throw;
            }

            return data;
        }

        /// <summary>
        /// This is the shared fallback token for every call that gets no token, including
        /// CallCubeJsAPI when bypassToken is true. It is a public static field, so assigning it
        /// changes all later calls in the process.
        /// </summary>
        public static string CubeJSByPassToken = "<CUBEJS_BYPASS_TOKEN>";

        // payLoadBuilder for cubeQuery
        public class CubeJsPayloadBuilder<T> where T : new()
        {
            /// <summary>
            /// Writes through the expando's dictionary view, so the key can be any text, including
            /// dotted member names or "". An existing key is overwritten, so when the same name is
            /// added twice the last value wins.
            /// </summary>
            public static void AddProperty(ExpandoObject expando, string propertyName, object propertyValue)
            {
                var expandoDict = (IDictionary<string, object>)expando;
                if (expandoDict.ContainsKey(propertyName))
                    expandoDict[propertyName] = propertyValue;
                else
                    expandoDict.Add(propertyName, propertyValue);
            }
            /// <summary>
            /// Selects the properties that carry a JsonPropertyName attribute whose Name is
            /// "measure". The attribute serves here as a role tag, not as a rename. Each selected
            /// property becomes "sourceName.PropertyName". With modelColumns given, only the
            /// requested measures are returned, and validation is true only when every requested
            /// column is either a measure or a dimension of the model. For example, measures
            /// {S.Total} and dimensions {S.Region} with modelColumns {S.Total, S.Region} return
            /// {S.Total} as valid, while {S.Foo} returns an empty array as invalid.
            /// </summary>
            public string[] MeasuresBuilder(Type model, string sourceName, string[] modelColumns, out bool validation)
            {
                validation = false;
                List<PropertyInfo> propertyList = new List<PropertyInfo>();
                model.GetProperties().ToArray().ForEach(property =>
                {
                    var attributes = property.GetCustomAttributes<JsonPropertyNameAttribute>();
                    attributes.ForEach(attribute =>
                    {
                        if (attribute.Name == "measure")
                        {
                            propertyList.Add(property);
                        }
                    });
                });

                string[] result = propertyList.Select(s => sourceName + "." + s.Name).ToArray();

                if (modelColumns == null)
                {
                    return result;
                }
                else
                {
                    var intersectResults = result.Intersect(modelColumns).ToArray();
                    // The requested columns that are not measures go through a second check: those
                    // that are dimensions are removed, because they are legitimate columns
                    // requested from the other builder.
                    var Exceptresults = modelColumns.Except(result).ToArray();
                    if (Exceptresults.Length > 0)
                    {
                        List<PropertyInfo> validateDimensionList = new List<PropertyInfo>();
                        model.GetProperties().ToArray().ForEach(validateDimension =>
                        {
                            var attributes = validateDimension.GetCustomAttributes<JsonPropertyNameAttribute>();
                            attributes.ForEach(attribute =>
                            {
                                if (attribute.Name == "dimension")
                                {
                                    validateDimensionList.Add(validateDimension);
                                }
                            });
                        });

                        string[] validateDimensionResult = validateDimensionList.Select(s => sourceName + "." + s.Name).ToArray();
                        Exceptresults = Exceptresults.Except(validateDimensionResult).ToArray();
                    }

                    if (intersectResults != null && Exceptresults.Length == 0)
                    {
                        validation = true;
                        return intersectResults;
                    }
                    else
                    {
                        validation = false;
                        return new string[0];
                    }
                }
            }
            /// <summary>
            /// Returns the single member "sourceName.Count", so the cube must define a measure
            /// named Count for the total-count queries to work.
            /// </summary>
            public string[] CubeMeasureCountBuilder(string sourceName)
            {
                var result = new string[] { sourceName + ".Count" };
                return result;
            }
            /// <summary>
            /// Treats as dimensions both the properties tagged "dimension" and the properties with
            /// no JsonPropertyName attribute at all. Properties tagged "measure" or "segment" are
            /// left out. Validation against modelColumns mirrors MeasuresBuilder, with measures as
            /// the other accepted role.
            /// </summary>
            public string[] DimensionBuilder(Type model, string sourceName, string[] modelColumns, out bool validation)
            {
                validation = false;
                string[] dimensions = new string[] { };
                List<PropertyInfo> propertyList = new List<PropertyInfo>();
                model.GetProperties().ToArray().ForEach(property =>
                {
                    var needAdd = true;
                    var attributes = property.GetCustomAttributes<JsonPropertyNameAttribute>();
                    // Any JsonPropertyName attribute turns off the untagged default, so a property
                    // tagged with some other name is dropped from the dimensions.
                    if (attributes.Count() > 0)
                    {
                        needAdd = false;
                        attributes.ForEach(attribute =>
                        {
                            if (attribute.Name == "dimension")
                            {
                                propertyList.Add(property);
                            }
                        });
                    }
                    if (needAdd)
                    {
                        propertyList.Add(property);
                    }
                });

                string[] result = dimensions.Concat(propertyList.Select(s => sourceName + "." + s.Name).ToArray()).ToArray();

                if (modelColumns == null)
                {
                    return result;
                }
                else
                {

                    var intersectResults = result.Intersect(modelColumns).ToArray();
                    var Exceptresults = modelColumns.Except(result).ToArray();
                    if (Exceptresults.Length > 0)
                    {
                        List<PropertyInfo> validateMeasureList = new List<PropertyInfo>();
                        model.GetProperties().ToArray().ForEach(validateMeasure =>
                        {
                            var attributes = validateMeasure.GetCustomAttributes<JsonPropertyNameAttribute>();
                            attributes.ForEach(attribute =>
                            {
                                if (attribute.Name == "measure")
                                {
                                    validateMeasureList.Add(validateMeasure);
                                }
                            });
                        });

                        string[] validateMeasureResult = validateMeasureList.Select(s => sourceName + "." + s.Name).ToArray();
                        Exceptresults = Exceptresults.Except(validateMeasureResult).ToArray();
                    }

                    if (intersectResults != null && Exceptresults.Length == 0)
                    {
                        validation = true;
                        return intersectResults;
                    }
                    else
                    {
                        validation = false;
                        return new string[0];
                    }
                }
            }
            /// <summary>
            /// Handles three shapes of grid filter. A plain triple such as ["Region","=","East"]
            /// becomes one filter. Two DateTime conditions joined by "and" become one inDateRange
            /// filter. Any other list becomes a single object keyed by its "and" or "or", holding
            /// the converted items. For example, [["Region","=","East"],"and",["Qty","&gt;",5]]
            /// becomes {and: [Region equals ["East"], Qty gt ["5"]]}.
            /// </summary>
            public List<object> FiltersBuilder(DataSourceLoadOptions loadOptions, string sourceName, Type model, int LocalTimeZone = 0)
            {
                List<object> filters = new List<object>();
                if (loadOptions.Filter != null)
                {
                    // Only a System.String first element marks a plain triple. A nested condition
                    // array fails this test and falls through to the later branches.
                    bool filterFirstkeyIsString = loadOptions.Filter[0].GetType() == typeof(string);
                    if (filterFirstkeyIsString)
                    {
                        JArray arrays = new JArray();
                        arrays.Add(loadOptions.Filter[0]);
                        arrays.Add(loadOptions.Filter[1]);
                        arrays.Add(loadOptions.Filter[2]);
                        filters.Add(GetFilterItem(arrays, sourceName, model, LocalTimeZone));
                    }
                    else if (IsDateTimeSingleFilter(loadOptions.Filter[0], model) && IsDateTimeSingleFilter(loadOptions.Filter[2], model) && loadOptions.Filter[1].ToString().ToLower() == "and")
                    {
                        filters.Add(DateTimeSingleFilter((JArray)loadOptions.Filter[0], (JArray)loadOptions.Filter[2], sourceName, model, LocalTimeZone));
                    }
                    else
                    {
                        string preCondition = "";
                        dynamic filter = new ExpandoObject();
                        List<object> filterItems = new List<object>();

                        // Each element is checked in order. Nested date pairs go to
                        // DateTimeMutipleFilter, "and"/"or" tokens set the key, and any other
                        // non-string element is converted by GetFilterItem. With mixed "and" and
                        // "or" at one level, the last one seen becomes the key.
                        for (int i = 0; i < loadOptions.Filter.Count; i++)
                        {
                            bool isDateTimeMutiple = IsDateTimeMutipleFilter(loadOptions.Filter[i], model);
                            if (isDateTimeMutiple)
                                filterItems.Add(DateTimeMutipleFilter((JArray)loadOptions.Filter[i], sourceName, model, LocalTimeZone));
                            else if (loadOptions.Filter[i].ToString().ToLower() == "and" || loadOptions.Filter[i].ToString().ToLower() == "or")
                                preCondition = loadOptions.Filter[i].ToString();
                            else if (loadOptions.Filter[i].GetType() != typeof(string))
                                filterItems.Add(GetFilterItem((JArray)loadOptions.Filter[i], sourceName, model, LocalTimeZone));
                        }

                        // When the list holds no "and" or "or", the items are stored under the
                        // empty key "".
                        AddProperty(filter, preCondition, filterItems);

                        filters.Add(filter);
                    }
                }

                return filters;
            }
            /// <summary>
            /// Builds a date range. The first entry's operator is rewritten in place, so the
            /// caller's array is changed, to "equalOrBetweenDate", which makes GetFilterItem emit
            /// inDateRange with the start value. The second entry's date is then converted in the
            /// same way and appended as the end value.
            /// </summary>
            public CubeFilter DateTimeSingleFilter(JArray firstLoadOption, JArray secondLoadOption, string sourceName, Type model, int LocalTimeZone)
            {
                JArray firstEntry = firstLoadOption;
                JArray secondEntry = secondLoadOption;
                firstEntry[1] = "equalOrBetweenDate";
                CubeFilter cubeFilter = GetFilterItem(firstEntry, sourceName, model, LocalTimeZone);
                #region get timezone diff 
                // The four-argument TimeSpan constructor takes days first, so LocalTimeZone counts
                // whole hours.
                TimeSpan DateDiff = new TimeSpan(0, LocalTimeZone, 0, 0);
                string[] formats = { "yyyy-MM-ddTHH:mm:ssZ", "yyyy-MM-dd HH:mm:ssZ", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
                string dateText = ((secondEntry[2])).ToString().Replace("\"", "");
                DateTime date = DateTime.MinValue;
                DateTime result;
                foreach (string format in formats)
                {
                    // Texts with Z are parsed as UTC. Texts without a zone that match a format are
                    // kept as written, because AdjustToUniversal has no offset to apply. When
                    // every attempt fails, date is left at MinValue.
                    if (DateTime.TryParseExact(dateText, format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date))
                    {
                        break;
                    }
                }

                if (date != DateTime.MinValue)
                {
                    result = date;
                }
                else
                {
                    if (dateText.Contains('Z'))
                    {
                        throw new Exception("TryParseExact was fail due to dateFormats is not convered.");
                    }
                    // Reached only when no format matched, for example a text with fractional
                    // seconds and no Z. The T is replaced by a space, the text is parsed loosely,
                    // and LocalTimeZone hours are subtracted. With LocalTimeZone 8, 10:00 becomes
                    // 02:00.
                    result = DateTime.Parse(((secondEntry[2])).ToString().Replace("\"", "").Replace("T", " ")) - DateDiff;
                }
                #endregion
                // The format has no culture argument, so the current culture supplies the AM/PM
                // designator.
                cubeFilter.values.Add(result.ToString("MM/dd/yyyy h:mm:ss tt"));
                return cubeFilter;
            }
            /// <summary>
            /// Returns true when the argument is an array whose first element names a DateTime or
            /// nullable DateTime property of the model. Any cast or index failure, such as a plain
            /// string, returns false.
            /// </summary>
            public bool IsDateTimeSingleFilter(dynamic loadOptions, Type model)
            {
                try
                {
                    bool result = false;
                    JArray innerLayerloadOptions = loadOptions;
                    PropertyInfo prop = model.GetProperties().Where(w => w.Name == ((innerLayerloadOptions[0])).ToString()).FirstOrDefault() == null ? null : model.GetProperties().Where(w => w.Name == ((innerLayerloadOptions[0])).ToString()).FirstOrDefault();
                    if (prop != null)
                    {
                        result = (prop.PropertyType == typeof(DateTime)) || prop.PropertyType == typeof(DateTime?);
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    return false;
                }

            }
            /// <summary>
            /// Converts a nested pair of date conditions. "and" gives one inDateRange filter, "or"
            /// gives an object keyed "or" that holds both filters, and any other joiner gives null.
            /// </summary>
            public dynamic DateTimeMutipleFilter(JArray loadOptions, string sourceName, Type model, int LocalTimeZone)
            {
                if (((loadOptions[1])).ToString().ToLower() == "and")//處理&&
                {
                    return DateTimeSingleFilter((JArray)loadOptions[0], (JArray)loadOptions[2], sourceName, model, LocalTimeZone);
                }
                else if (((loadOptions[1])).ToString().ToLower() == "or")//處理或||
                {
                    List<object> filterItems = new List<object>();
                    filterItems.Add(GetFilterItem((JArray)loadOptions[0], sourceName, model, LocalTimeZone));
                    filterItems.Add(GetFilterItem((JArray)loadOptions[2], sourceName, model, LocalTimeZone));
                    dynamic filter = new ExpandoObject();
                    AddProperty(filter, ((loadOptions[1])).ToString(), filterItems);
                    return filter;
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            /// Returns true when the argument's first element is itself a condition array on a
            /// DateTime property, or one whose operator is "&lt;". Plain triples fail the JArray
            /// cast and return false.
            /// </summary>
            public bool IsDateTimeMutipleFilter(dynamic loadOptions, Type model)
            {
                try
                {
                    JArray inputLoadOptions = loadOptions;
                    JArray innerLayerloadOptions = (JArray)inputLoadOptions[0];
                    return IsDateTimeSingleFilter(innerLayerloadOptions, model) || ((innerLayerloadOptions[1])).ToString() == "<";
                }
                catch (Exception ex)
                {
                    return false;
                }

            }
            /// <summary>
            /// Converts one grid condition into a filter. An "or" between two conditions on the
            /// same field is first merged into one condition with an array of values. For example,
            /// [["Region","=","East"],"or",["Region","=","West"]] on a string field becomes
            /// ["Region","contains",["East","West"]], and the result is member S.Region, operator
            /// contains, values East and West. For a non-string field, the first condition's
            /// operator is kept. The caller's array is rewritten in place.
            /// </summary>
            public CubeFilter GetFilterItem(JArray loadOptions, string sourceName, Type model, int LocalTimeZone)
            {
                List<string> values = new List<string>();
                JToken loadOperrator = (loadOptions[1]);
                string filterType = (loadOperrator).ToString();
                int count = Enumerable.Count((IEnumerable<JToken>)loadOptions);
                bool mutipleFilter = false;
                int loadOptionIndex = 2;//onvalueIndex
                int checkOperaterIndex = 1;
                int indexStart = 0;
                JArray filteredloadOptions = new JArray();
                JArray filteredloadOptionsItemName = new JArray();
                JArray filteredloadOptionsoperater = new JArray();
                for (int i = 0; i < count; i++)
                {
                    // Checks each joiner position in turn (1, 3, 5 and so on), pairing the
                    // conditions on either side of it.
                    if (checkOperaterIndex == i && ((loadOptions[checkOperaterIndex])).ToString() == "or")
                    {
                        JArray firstLoadOption = (JArray)loadOptions[indexStart];
                        JArray secondLoadOption = (JArray)loadOptions[indexStart + loadOptionIndex];
                        if (((firstLoadOption[0])).ToString() == ((secondLoadOption[0])).ToString())
                        {
                            PropertyInfo prop = model.GetProperties().Where(w => w.Name == ((firstLoadOption[0])).ToString()).FirstOrDefault();
                            if (prop.PropertyType == typeof(string))
                            {
                                filteredloadOptionsoperater.Add("contains");
                            }
                            else
                            {
                                filteredloadOptionsoperater.Add((firstLoadOption[1]));
                            }
                            filteredloadOptionsItemName.Add((firstLoadOption[0]));
                            filteredloadOptions.Add((firstLoadOption[2]));
                            filteredloadOptions.Add((secondLoadOption[2]));
                            mutipleFilter = true;
                        }
                        indexStart += loadOptionIndex;
                        checkOperaterIndex += loadOptionIndex;
                    }
                }
                if (mutipleFilter)
                {
                    loadOptions.Clear();
                    loadOptions.Add(filteredloadOptionsItemName[0]);
                    loadOptions.Add(filteredloadOptionsoperater[0]);
                    loadOptions.Add("");
                    // The third slot is added as a placeholder and then replaced with the array of
                    // merged values.
                    loadOptions[2] = filteredloadOptions;
                }

                if (!mutipleFilter)
                {
                    if (filterType == "or" || filterType == "and")
                    {
                        JArray realfilter = (JArray)loadOptions[0];
                        loadOptions.Clear();
                        loadOptions.Add(realfilter[0]);
                        loadOptions.Add(realfilter[1]);
                        loadOptions.Add(realfilter[2]);
                    }
                }

                #region Check whether data type beyond environment's limits 
                //since rest data is json object，it will automatically convert to datetme object
                PropertyInfo prop1 = model.GetProperties().Where(w => w.Name == ((loadOptions[0])).ToString()).FirstOrDefault();
                // The operator text is read after the array has been rewritten, so it holds the
                // merged operator when a merge took place.
                var _loadOption = ((loadOptions[1])).ToString();
                bool isDateTime = (prop1.PropertyType == typeof(DateTime)) || prop1.PropertyType == typeof(DateTime?);
                bool isBoolean = (prop1.PropertyType == typeof(bool)) || prop1.PropertyType == typeof(bool?) || prop1.PropertyType == typeof(bool?) || prop1.PropertyType == typeof(Boolean) || prop1.PropertyType == typeof(Boolean?);

                if (isDateTime && ((loadOptions[2])).ToString().ToLower() != "null" && ((loadOptions[2])).ToString() != "")
                {
                    #region add timezone for date time filter
                    DateTime date = DateTime.MinValue;
                    DateTime result = new DateTime();
                    TimeSpan DateDiff = new TimeSpan(0, LocalTimeZone, 0, 0);
                    // An array of values yields its items. A plain JValue has no child tokens, so
                    // its count is 0 and the single-value branch handles it.
                    if (Enumerable.Count((IEnumerable<JToken>)loadOptions[loadOptionIndex]) != 0)
                    {
                        for (int i = 0; i < Enumerable.Count((IEnumerable<JToken>)loadOptions[loadOptionIndex]); i++)
                        {

                            string[] formats = { "yyyy-MM-ddTHH:mm:ssZ", "yyyy-MM-dd HH:mm:ssZ", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
                            string dateText = ((loadOptions[loadOptionIndex][i])).ToString().Replace("\"", "");
                            foreach (string format in formats)
                            {
                                if (DateTime.TryParseExact(dateText, format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date))
                                {
                                    break;
                                }
                            }

                            if (date != DateTime.MinValue)
                            {
                                result = date;
                            }
                            else
                            {
                                if (dateText.Contains('Z'))
                                {
                                    throw new Exception("TryParseExact was fail due to dateFormats is not convered.");
                                }
                                result = DateTime.Parse(((loadOptions[loadOptionIndex][i])).ToString().Replace("\"", "").Replace("T", " ")) - DateDiff;
                            }
                            values.Add(result.ToString("MM/dd/yyyy h:mm:ss tt"));
                        }
                    }
                    else
                    {
                        string[] formats = { "yyyy-MM-ddTHH:mm:ssZ", "yyyy-MM-dd HH:mm:ssZ", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
                        string dateText = ((loadOptions[loadOptionIndex])).ToString().Replace("\"", "");
                        foreach (string format in formats)
                        {
                            if (DateTime.TryParseExact(dateText, format, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date))
                            {
                                break;
                            }
                        }

                        if (date != DateTime.MinValue)
                        {
                            result = date;
                        }
                        else
                        {
                            if (dateText.Contains('Z'))
                            {
                                throw new Exception("TryParseExact was fail due to dateFormats is not convered.");
                            }
                            result = DateTime.Parse(((loadOptions[loadOptionIndex])).ToString().Replace("\"", "").Replace("T", " ")) - DateDiff;
                        }
                        values.Add(result.ToString("MM/dd/yyyy h:mm:ss tt"));
                    }
                    #endregion
                }
                else
                {
                    #region check empty filter
                    // An empty or "null" value with "<>" means the field must have a value
                    // ("set"). With "=", it means the field must have none ("notSet"). In both
                    // cases the values list is empty.
                    if ((((loadOptions[loadOptionIndex])).ToString().ToLower() == "null" || ((loadOptions[loadOptionIndex])).ToString() == "") && _loadOption == "<>")
                        return new CubeFilter { member = sourceName + "." + ((loadOptions[0])).ToString(), @operator = "set", values = new List<string>() };
                    if ((((loadOptions[loadOptionIndex])).ToString().ToLower() == "null" || ((loadOptions[loadOptionIndex])).ToString() == "") && _loadOption == "=")
                        return new CubeFilter { member = sourceName + "." + ((loadOptions[0])).ToString(), @operator = "notSet", values = new List<string>() };
                    #endregion

                    // For any other operator, an empty value is matched against both null and the
                    // empty string.
                    if (((loadOptions[loadOptionIndex])).ToString().ToLower() == "null" || ((loadOptions[loadOptionIndex])).ToString() == "")
                        values = new List<string> { null, "" };
                    else if (isBoolean)
                    {
                        if (Enumerable.Count((IEnumerable<JToken>)loadOptions[loadOptionIndex]) != 0)
                        {
                            for (int i = 0; i < Enumerable.Count((IEnumerable<JToken>)loadOptions[loadOptionIndex]); i++)
                            {
                                // Boolean values are sent as "1" or "0". For example, true becomes
                                // "1", and any text other than "true" becomes "0".
                                values.Add(((loadOptions[loadOptionIndex][i])).ToString().ToLower() == "true" ? "1" : "0");
                            }
                        }
                        else
                        {
                            values.Add(((loadOptions[loadOptionIndex])).ToString().ToLower() == "true" ? "1" : "0");
                        }

                    }
                    else
                    {
                        if (Enumerable.Count((IEnumerable<JToken>)loadOptions[loadOptionIndex]) != 0)
                        {
                            for (int i = 0; i < Enumerable.Count((IEnumerable<JToken>)loadOptions[loadOptionIndex]); i++)
                            {
                                values.Add(((loadOptions[loadOptionIndex][i])).ToString());
                            }
                        }
                        else
                        {
                            values.Add(((loadOptions[loadOptionIndex])).ToString());
                        }
                    }
                }
                #endregion
                // The grid operator is translated last, after any merge, so a merged string
                // condition sends "contains".
                return new CubeFilter
                {
                    member = sourceName + "." + ((loadOptions[0])).ToString(),
                    @operator = GetOperator(_loadOption, isDateTime),
                    values = values
                };
            }
            /// <summary>
            /// Maps grid operators to query operators. On DateTime fields, "&lt;" and "&lt;=" both
            /// become beforeDate, and "&gt;" and "&gt;=" both become afterDate. The internal
            /// "equalOrBetweenDate" marker becomes inDateRange. An unknown operator gives "".
            /// </summary>
            public string GetOperator(string _operator, bool isDateTime)
            {
                switch (_operator)
                {
                    case "<":
                        return isDateTime ? "beforeDate" : "lt";
                    case "<=":
                        return isDateTime ? "beforeDate" : "lte";
                    case "<>":
                        return "notEquals";
                    case "=":
                        return "equals";
                    case ">":
                        return isDateTime ? "afterDate" : "gt";
                    case ">=":
                        return isDateTime ? "afterDate" : "gte";
                    case "contains":
                        return "contains";
                    case "endswith":
                        return "endsWith";
                    case "notcontains":
                        return "notContains";
                    case "startswith":
                        return "startsWith";
                    case "equalOrBetweenDate":
                        return "inDateRange";
                    default:
                        return "";
                }
            }
            /// <summary>
            /// Each sort entry becomes a key "sourceName.Selector" with the value "asc" or "desc".
            /// A repeated selector keeps only its last direction. With no sort, the empty expando
            /// is sent as an empty object.
            /// </summary>
            public dynamic OrderBuilder(DataSourceLoadOptions loadOptions, string sourceName)
            {
                dynamic order = new ExpandoObject();

                if (loadOptions.Sort != null)
                {
                    for (var i = 0; i < loadOptions.Sort.Length; i++)
                    {
                        string orderType = loadOptions.Sort[i].Desc ? "desc" : "asc";
                        AddProperty(order, sourceName + "." + loadOptions.Sort[i].Selector, orderType);
                    }
                }

                return order;
            }
            public int OffsetBuilder(DataSourceLoadOptions loadOptions)
            {
                return loadOptions.Skip;
            }
            /// <summary>
            /// Take is passed through unchanged, and a Take of 0 is turned into 50000 later by
            /// BodyPayloadBuilder.
            /// </summary>
            public int LimitBuilder(DataSourceLoadOptions loadOptions)
            {
                return loadOptions.Take;
            }
            /// <summary>
            /// Wraps the parts in a multi-query body. Null arrays and filters become empty, a null
            /// order becomes an empty object, and a limit of 0 becomes 50000, so every query
            /// carries a limit.
            /// </summary>
            public dynamic BodyPayloadBuilder(string[] measures = null, string[] dimensions = null, string[] segments = null, List<object> filters = null, dynamic order = null, int offset = 0, int limit = 50000)
            {
                var result = new
                {
                    queryType = "multi",
                    query = new
                    {
                        measures = measures ?? new string[] { },
                        dimensions = dimensions ?? new string[] { },
                        segments = segments ?? new string[] { },
                        filters = filters ?? new List<object>(),
                        order = order ?? new object(),
                        offset,
                        limit = limit == 0 ? 50000 : limit
                    }
                };
                return result;
            }

            /// <summary>
            /// Selects the properties tagged "segment" and returns them as
            /// "sourceName.PropertyName". Validation against modelColumns treats dimensions as the
            /// other accepted role, in the same way as MeasuresBuilder.
            /// </summary>
            public string[] SegmentsBuilder(Type model, string sourceName, string[] modelColumns, out bool validation)
            {
                validation = false;
                List<PropertyInfo> propertyList = new List<PropertyInfo>();
                model.GetProperties().ToArray().ForEach(property =>
                {
                    var attributes = property.GetCustomAttributes<JsonPropertyNameAttribute>();
                    attributes.ForEach(attribute =>
                    {
                        if (attribute.Name == "segment")
                        {
                            propertyList.Add(property);
                        }
                    });
                });

                string[] result = propertyList.Select(s => sourceName + "." + s.Name).ToArray();

                if (modelColumns == null)
                {
                    return result;
                }
                else
                {
                    var intersectResults = result.Intersect(modelColumns).ToArray();
                    var Exceptresults = modelColumns.Except(result).ToArray();
                    if (Exceptresults.Length > 0)
                    {
                        List<PropertyInfo> validateDimensionList = new List<PropertyInfo>();
                        model.GetProperties().ToArray().ForEach(validateDimension =>
                        {
                            var attributes = validateDimension.GetCustomAttributes<JsonPropertyNameAttribute>();
                            attributes.ForEach(attribute =>
                            {
                                if (attribute.Name == "dimension")
                                {
                                    validateDimensionList.Add(validateDimension);
                                }
                            });
                        });

                        string[] validateDimensionResult = validateDimensionList.Select(s => sourceName + "." + s.Name).ToArray();
                        Exceptresults = Exceptresults.Except(validateDimensionResult).ToArray();
                    }

                    if (intersectResults != null && Exceptresults.Length == 0)
                    {
                        validation = true;
                        return intersectResults;
                    }
                    else
                    {
                        validation = false;
                        return new string[0];
                    }
                }
            }
        }
    }
}

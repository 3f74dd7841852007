/*
 * Wraps the ThingsBoard REST API: API builds endpoint URLs under one host, RequestBodyConstructor
 * builds anonymous request bodies, and APIController sends them with RestSharp after serialising
 * bodies with Json.NET. Every authenticated call goes through GetToken, which logs in with fixed
 * tenant credentials and caches the bearer token in static fields shared by all callers.
 * Timeseries helpers read values out of telemetry JSON, and the plain Tb classes mirror
 * ThingsBoard JSON shapes. Failures in the named request wrappers surface as
 * ThingsboardErrorException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace FensaTix.Utility
{
    public class ThingsboardUtility
    {
        /// <summary>
        /// ROUTE appends "api" directly, so this prefix must end in a slash for every endpoint URL
        /// to be well formed.
        /// </summary>
        private static readonly string HOST_ADDRESS = TORTELIOUtility.GetProjectURL(9);
        private static readonly string ROUTE = HOST_ADDRESS + "api";
        private static readonly string USERNAME = "tenant@thingsboard.org";
        private static readonly string PASSWORD = TORTELIOUtility.IsLocalDebug() ? "tenant" : TORTELIOUtility.IsStaging() ? "tenant" : "<THINGSBOARD_PASSWORD>";
        /// <summary>
        /// Counted in seconds from the local clock at login; GetToken renews the token once this
        /// span has passed.
        /// </summary>
        private static readonly int JWT_TOKEN_EXPIRATION_TIME = 9000; // token will be expired after 2.5h

        /// <summary>
        /// The numeric values match the cases in GetTBEntityType, where only Device maps to a
        /// ThingsBoard device.
        /// </summary>
        public enum TBType
        {
            Company = 1,
            Site = 2,
            Area = 3,
            Device = 4,
            Location = 5,
            FloorPlan = 6
        }
        public static class EntityTypes
        {
            public const string ASSET = "ASSET";
            public const string DEVICE = "DEVICE";
        }

        /// <summary>
        /// JSON property names for ThingsBoard payloads; ts and value are the two fields of a
        /// timeseries point.
        /// </summary>
        public static class FieldNames
        {
            public const string entityId = "entityId";
            public const string entityType = "entityType";
            public const string value = "value";
            public const string id = "id";
            public const string data = "data";
            public const string key = "key";
            public const string to = "to";
            public const string token = "token";
            public const string ts = "ts";
        }

        /// <summary>
        /// Holds the whole Authorization header value, Bearer prefix included, and is shared by
        /// every caller of GetToken.
        /// </summary>
        private static string token;
        private static DateTime tokenExpireDateTime;

        /// <summary>
        /// Logs in only when no token is cached or the expiry time has passed, otherwise returns
        /// the cached header value. The login response must be JSON with a token field, or parsing
        /// throws.
        /// </summary>
        private static string GetToken()
        {
            if(string.IsNullOrEmpty(token) || System.DateTime.Compare(System.DateTime.Now, tokenExpireDateTime) > 0)
            {
                // Login uses the token-free POST so it doesn't call back into GetToken.
                var getLoginResponse = APIController.ExecutePostRequestWithoutToken(API.Login(), new { username = USERNAME, password = PASSWORD });
                token = "Bearer " + JObject.Parse(getLoginResponse.Content)["token"].Value<string>();
                tokenExpireDateTime = System.DateTime.Now.AddSeconds(JWT_TOKEN_EXPIRATION_TIME);
            }

            return token;
        }

        /// <summary>
        /// Telemetry JSON maps each key to an array of points, and these helpers read only the
        /// first point. For {"temp":[{"ts":1700,"value":21.5}]}, HasTimeseriesKey(obj,"temp") is
        /// true, GetTimeseriesValue&lt;double&gt; gives 21.5 and GetTimeseriesTimestamp gives 1700.
        /// </summary>
        public static bool HasTimeseriesKey(JObject timeseries, string keyName)
        {
            return GetTimeseriesData(timeseries, keyName) != null;
        }

        /// <summary>
        /// Gives 0 when the key is missing or its array is empty.
        /// </summary>
        public static long GetTimeseriesTimestamp(JObject timeseries, string keyName)
        {
            return GetTimeseriesValue<long>(GetTimeseriesData(timeseries, keyName), FieldNames.ts);
        }

        public static T GetTimeseriesValue<T>(JObject timeseries, string keyName)
        {
            return GetTimeseriesValue<T>(GetTimeseriesData(timeseries, keyName), FieldNames.value);
        }

        /// <summary>
        /// Returns default(T) when the point or its field is absent; a present value that can't
        /// convert to T throws from Json.NET.
        /// </summary>
        private static T GetTimeseriesValue<T>(JToken data, string fieldName)
        {
            if (data != null)
            {
                var timeseriesValue = data[fieldName];
                if (timeseriesValue != null)
                {
                    return timeseriesValue.Value<T>();
                }
            }
            return default(T);
        }

        /// <summary>
        /// A null object, a missing key or an empty array all give null; otherwise the first array
        /// element is returned.
        /// </summary>
        private static JToken GetTimeseriesData(JObject timeseries, string keyName)
        {
            if (timeseries != null)
            {
                var timeseriesData = timeseries[keyName];
                if (timeseriesData != null && timeseriesData.Count() > 0)
                {
                    return timeseriesData[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Type 4 gives "DEVICE"; 1, 2, 3, 5, 6 and any other number, such as 0 or 9, give "ASSET".
        /// </summary>
        public static string GetTBEntityType(int Type)
        {
            string EntityType = "";
            switch (Type)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                    EntityType = "ASSET";
                    break;
                case 4:
                    EntityType = "DEVICE";
                    break;
                default:
                    EntityType = "ASSET";
                    break;
            }
            return EntityType;
        }

        /// <summary>
        /// The named wrappers pair an endpoint from API with one of the Execute methods. They and
        /// the authenticated Execute methods replace any exception, a failed login in GetToken
        /// included, with ThingsboardErrorException and drop the original. A non-success HTTP
        /// status does not throw here; it comes back in the returned response.
        /// </summary>
        public static class APIController
        {
            /// <summary>
            /// Sends with no Authorization header and no exception wrapping; only the login uses
            /// it.
            /// </summary>
            public static IRestResponse ExecutePostRequestWithoutToken(string api, object body)
            {
                var request = ConstructPostRequest(body);
                var client = ConstructRestClient(api);
                var respond = client.Execute(request);
                return respond;
            }

            public static IRestResponse CreateDeviceAPI(object body)
            {
                try
                {
                    var request = ExecutePostRequest(API.DeviceAPI(), body);
                    return request;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            public static IRestResponse AddRelation(object body)
            {
                try
                {
                    var request = ExecutePostRequest(API.SaveRelation(), body);
                    return request;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            /// <summary>
            /// Uses the same /relation URL as AddRelation, but with DELETE and the relation object
            /// as the JSON body.
            /// </summary>
            public static IRestResponse DeleteRelation(object body)
            {
                try
                {
                    var request = ExecuteDeleteRequest(API.SaveRelation(), body);
                    return request;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            /// <summary>
            /// Identifies the entity through the entityId and entityType query parameters and sends
            /// no body.
            /// </summary>
            public static IRestResponse DeleteAllRelation(string entityId, string entityType)
            {
                try
                {
                    var request = ExecuteDeleteRequest(API.AllRelation() + "?entityId=" + entityId + "&entityType="+ entityType);
                    return request;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            /// <summary>
            /// Looks up a tenant device by the name placed in the query string; GetAssetByName does
            /// the same for assets.
            /// </summary>
            public static IRestResponse GetDeviceByName(string deviceName)
            {
                try
                {
                    var request = ExecuteGetRequest(API.DeviceByNameAPI(deviceName));
                    return request;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            public static IRestResponse GetAssetByName(string assetName)
            {
                try
                {
                    var request = ExecuteGetRequest(API.AssetByNameAPI(assetName));
                    return request;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            /// <summary>
            /// GetToken runs before the client is built, so a login happens here whenever the
            /// cached token is missing or expired.
            /// </summary>
            public static IRestResponse ExecutePostRequest(string api, object body)
            {
                try
                {
                    var request = ConstructPostRequest(body, GetToken());
                    var client = ConstructRestClient(api);
                    var respond = client.Execute(request);
                    return respond;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            public static IRestResponse ExecuteDeleteRequest(string api, object body = null)
            {
                try
                {
                    var request = ConstructDeleteRequest(body, GetToken());
                    var client = ConstructRestClient(api);
                    var respond = client.Execute(request);
                    return respond;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            public static IRestResponse ExecuteGetRequest(string api)
            {
                try
                {
                    var client = ConstructRestClient(api);
                    var request = ConstructGetRequest(GetToken());
                    var respond = client.Execute(request);
                    return respond;
                }
                catch
                {
                    throw new ThingsboardErrorException();
                }
            }

            /// <summary>
            /// Sets the process-wide SecurityProtocol on every call, which affects all HTTP clients
            /// in the process; Timeout -1 lets a request wait without limit.
            /// </summary>
            private static RestClient ConstructRestClient(string api)
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                return new RestClient(api)
                {

                    Timeout = -1
                };
            }

            /// <summary>
            /// The token is optional; without it the request goes out unauthenticated.
            /// </summary>
            private static RestRequest ConstructGetRequest(string jwtToken = null)
            {
                var request = ConstructRequest(Method.GET);

                if (jwtToken != null) request.AddHeader("Authorization", jwtToken);

                return request;
            }


            /// <summary>
            /// The Json.NET string is attached as the raw request body, with the parameter name
            /// supplying its content type.
            /// </summary>
            private static RestRequest ConstructPostRequest(object body, string jwtToken = null)
            {
                var request = ConstructRequest(Method.POST);
                var bodyString = JsonConvert.SerializeObject(body);
                request.AddParameter("application/json", bodyString, ParameterType.RequestBody);
                if (jwtToken != null) request.AddHeader("Authorization", jwtToken);

                return request;
            }

            /// <summary>
            /// A null body sends DELETE with no payload, which DeleteAllRelation relies on.
            /// </summary>
            private static RestRequest ConstructDeleteRequest(object body, string jwtToken = null)
            {
                var request = ConstructRequest(Method.DELETE);
                var bodyString = "";
                if (body != null)
                {
                    bodyString = JsonConvert.SerializeObject(body);
                    request.AddParameter("application/json", bodyString, ParameterType.RequestBody);
                }
                
                if (jwtToken != null) request.AddHeader("Authorization", jwtToken);


                return request;
            }

            /// <summary>
            /// Every request, GET included, carries a JSON Content-Type header.
            /// </summary>
            private static RestRequest ConstructRequest(Method method)
            {
                var request = new RestRequest(method);
                request.AddHeader("Content-Type", "application/json");
                return request;
            }
        }

        /// <summary>
        /// Builds anonymous objects that Json.NET serialises later, so property names become the
        /// JSON keys ThingsBoard reads and must keep their spelling and case. Enum arguments are
        /// sent as their names, e.g. ValueOperation.GREATER_OR_EQUAL becomes "GREATER_OR_EQUAL".
        /// </summary>
        public static class RequestBodyConstructor
        {
            public enum FilterKeyType
            {
                CLIENT_ATTRIBUTE,
                SHARED_ATTRIBUTE,
                SERVER_ATTRIBUTE,
                ATTRIBUTE,
                TIME_SERIES,
                ENTITY_FIELD,
                ALARM_FIELD
            }

            public enum ValueOperation
            {
                EQUAL,
                NOT_EQUAL,
                STARTS_WITH,
                ENDS_WITH,
                CONTAINS,
                NOT_CONTAINS,
                GREATER,
                LESS,
                GREATER_OR_EQUAL,
                LESS_OR_EQUAL
            }

            public enum ValueType
            {
                STRING,
                NUMERIC,
                BOOLEAN,
                DATE_TIME
            }

            /// <summary>
            /// One filter combines relationType and entityTypes, and a null relationType is
            /// serialised as null. relationTypeGroup is fixed to COMMON, while maxLevel and
            /// fetchLastLevelOnly pass through unchanged.
            /// </summary>
            public static object ConstructEntityRelationsQueryObject(string rootId, string rootType, string direction, int maxLevel, Boolean fetchLastLevelOnly, string[] entityTypes, string relationType = null)
            {
                return new
                {
                    filters = new object[]
                    {
                        new {
                            relationType = relationType,
                            entityTypes = entityTypes
                        }
                    },
                    parameters = new
                    {
                        rootId = rootId,
                        rootType = rootType,
                        direction = direction,
                        relationTypeGroup = "COMMON",
                        maxLevel = maxLevel,
                        fetchLastLevelOnly = fetchLastLevelOnly
                    }
                };
            }


            public static object ConstructEntityIdObject(string id, string entityType)
            {
                return new
                {
                    id = id,
                    entityType = entityType
                };
            }

            /// <summary>
            /// Nests two ID objects, producing {from:{id,entityType},to:{id,entityType},type}.
            /// </summary>
            public static object ConstructEntityRelationObject(string fromId, string fromEntityType, string toId, string toEntityType, string relationType)
            {
                return new
                {
                    from = ConstructEntityIdObject(fromId, fromEntityType),
                    to = ConstructEntityIdObject(toId, toEntityType),
                    type = relationType
                };
            }

            /// <summary>
            /// The root is always typed ASSET and fetchLastLevelOnly is fixed to false;
            /// relationType and assetTypes keep their parameter names as JSON keys.
            /// </summary>
            public static object ConstructAssetSearchQueryEntityFilter(string rootEntityId, string[] assetTypes, string direction, string relationType)
            {
                return new
                {
                    type = "assetSearchQuery",
                    rootEntity = ConstructEntityIdObject(rootEntityId, "ASSET"),
                    direction = direction,
                    fetchLastLevelOnly = false,
                    relationType,
                    assetTypes
                };
            }

            public static object ConstructDeviceTypeEntityFilter(string deviceType)
            {
                return new
                {
                    type = "deviceType",
                    deviceType = deviceType
                };
            }

            public static object ConstructAssetTypeEntityFilter(string assetType)
            {
                return new
                {
                    type = "assetType",
                    assetType = assetType
                };
            }

            /// <summary>
            /// Takes its predicate from ConstructFilterPredicate; the key filter and the predicate
            /// each carry the value type name.
            /// </summary>
            public static object ConstructKeyFilter(FilterKeyType filterKeyType, string key, ValueType valueType, object predicate)
            {
                return new
                {
                    key = new
                    {
                        type = filterKeyType.ToString(),
                        key = key
                    },
                    valueType = valueType.ToString(),
                    predicate = predicate
                };
            }

            /// <summary>
            /// defaultValue and an optional dynamicValue nest under value, and an omitted
            /// dynamicValue is sent as null.
            /// </summary>
            public static object ConstructFilterPredicate(ValueOperation operation, object defaultValue, ValueType valueType, object dynamicValue = null)
            {
                return new
                {
                    operation = operation.ToString(),
                    value = new
                    {
                        defaultValue,
                        dynamicValue
                    },
                    valueType = valueType.ToString()
                };
            }

            /// <summary>
            /// Results come sorted by createdTime descending with the entity name field requested;
            /// leaving keyFilters null sends it as null.
            /// </summary>
            public static object ConstructFilterBody(object entityFilter, int page, int pageSize, object keyFilters = null)
            {
                return new
                {
                    entityFilter,
                    keyFilters,
                    entityFields = new object[]
                    {
                        new
                        {
                            type = "ENTITY_FIELD",
                            key = "name"
                        }
                    },

                    pageLink = new
                    {
                        page,
                        pageSize,
                        key = new
                        {
                            key = "createdTime",
                            type = "ENTITY_FIELD"
                        },
                        direction = "DESC"
                    }
                };
            }
            /// <summary>
            /// Leaving id null sends "id": null in the body.
            /// </summary>
            public static object ConstructAssetBody(string assetType, string name, TbEntityId id = null)
            {
                return new
                {
                    id = id,
                    name = name,
                    type = assetType
                };
            }
            /// <summary>
            /// Always builds a non-root CORE chain with debug mode off.
            /// </summary>
            public static object ConstructRuleChainBody(TbEntityId id, string name)
            {
                return new
                {
                    id = id,
                    name = name,
                    type = "CORE",
                    root = false,
                    debugMode = false
                };
            }
        }

        /// <summary>
        /// Each URL is ROUTE plus a fixed path, with arguments concatenated in as given.
        /// </summary>
        public static class API
        {
            public static string Login()
            {
                return ROUTE + "/auth/login";
            }

            /// <summary>
            /// Keys are joined with %2C, an encoded comma: ["a","b"] yields "?keys=a%2Cb".
            /// </summary>
            public static string GetAttributes(string entityType, string entityId, string[] keys)
            {
                string keysWithSeparators = string.Join("%2C", keys);
                return $"{GetAttributes(entityType, entityId)}?keys={keysWithSeparators}";
            }

            public static string GetAttributes(string entityType, string entityId)
            {
                return $"{ROUTE}/plugins/telemetry/{entityType}/{entityId}/values/attributes";
            }

            public static string SaveAttributes(string entityType, string entityId)
            {
                return $"{ROUTE}/plugins/telemetry/{entityType}/{entityId}/attributes/SERVER_SCOPE";
            }

            /// <summary>
            /// Appends with &amp; because the base URL already carries ?useStrictDataTypes=true;
            /// ["t","h"] gives ...timeseries?useStrictDataTypes=true&amp;keys=t%2Ch.
            /// </summary>
            public static string GetTimeseries(string entityType, string entityId, string[] keys)
            {
                string keysWithSeparators = string.Join("%2C", keys);
                return $"{GetTimeseries(entityType, entityId)}&keys={keysWithSeparators}";
            }

            public static string GetTimeseries(string entityType, string entityId)
            {
                return $"{ROUTE}/plugins/telemetry/{entityType}/{entityId}/values/timeseries?useStrictDataTypes=true";
            }

            public static string GetTimeseriesKeys(string entityType, string entityId)
            {
                return $"{ROUTE}/plugins/telemetry/{entityType}/{entityId}/keys/timeseries";
            }

            public static string FindEntities()
            {
                return ROUTE + "/entitiesQuery/find";
            }

            /// <summary>
            /// Same path as AllRelation.
            /// </summary>
            public static string FindRelatedEntities()
            {
                return ROUTE + "/relations";
            }

            public static string CreateAsset()
            {
                return ROUTE + "/asset";
            }

            public static string DeleteAsset(string assetId)
            {
                return ROUTE + "/asset/" + assetId;
            }
            public static string AssetByNameAPI(string name)
            {
                return ROUTE + "/tenant/assets?assetName=" + name;
            }
            public static string DeviceByNameAPI(string name)
            {
                return ROUTE + "/tenant/devices?deviceName=" + name;
            }

            public static string SaveRelation()
            {
                return ROUTE + "/relation";
            }

            public static string AllRelation()
            {
                return ROUTE + "/relations";
            }

            public static string CreateRuleChain()
            {
                return ROUTE + "/ruleChain";
            }

            public static string GetAllRuleChains()
            {
                return ROUTE + "/ruleChains";
            }

            public static string UpdateRuleChainMetadata()
            {
                return ROUTE + "/ruleChain/metadata";
            }

            public static string DeviceAPI()
            {
                return ROUTE + "/device";
            }
        }

    }

    /// <summary>
    /// The ID pair used both in request bodies built above and in the models below; the lower-case
    /// property names match the JSON keys.
    /// </summary>
    public class TbEntityId
    {
        public string id { get; set; }
        public string entityType { get; set; }
    }

    public class TbAsset
    {
        public TbEntityId id { get; set; }
        public string additionalInfo { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string label { get; set; }
    }

    /// <summary>
    /// A page of entities with id and name; data is a public field rather than a property.
    /// </summary>
    public class TbPageResult
    {
        public List<TbdataEntity> data;
        public int totalPages { get; set; }
        public int totalElements { get; set; }
        public bool hasNext { get; set; }
    }
    public class TbdataEntity
    {
        public TbEntityId id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// A page whose items hold only an entityId.
    /// </summary>
    public class TbPageData
    {
        public List<TbEntity> data;
        public int totalPages { get; set; }
        public int totalElements { get; set; }
        public bool hasNext { get; set; }
    }

    public class TbEntity
    {
        public TbEntityId entityId { get; set; }
    }

    /// <summary>
    /// value is untyped; the GetValue extension converts it to a requested type.
    /// </summary>
    public class TbAttribute
    {
        public long lastUpdateTs { get; set; }
        public string key { get; set; }
        public object value { get; set; }
    }

    public class TbEntityRelation
    {
        public TbEntityId from { get; set; }
        public TbEntityId to { get; set; }
        public string type { get; set; }
        public string typeGroup { get; set; }
        public object additionalInfo { get; set; }
    }

    public class TbRuleChain
    {
        public string additionalInfo { get; set; }
        public TbEntityId id { get; set; }
        public TbEntityId tenantId { get; set; }
        public string name { get; set; }
        public string type { get; set; }
    }

    public class TbRuleChainMetadata
    {
        public TbEntityId ruleChainId { get; set; }
        public int firstNodeIndex { get; set; }
        public List<TbNode> nodes { get; set; }
        public List<object> connections { get; set; }
        public List<TbRuleChainConnection> ruleChainConnections { get; set; }
    }

    public class TbNode
    {
        public TbEntityId id { get; set; }
        public long createdTime { get; set; }
        public AdditionalInfo additionalInfo { get; set; }
        public TbEntityId ruleChainId { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public bool debugMode { get; set; }
        public object configuration { get; set; }
        public object externalId { get; set; }
    }

    public class AdditionalInfo
    {
        public string description { get; set; }
        public int layoutX { get; set; }
        public int layoutY { get; set; }
    }

    public class TbRuleChainConnection
    {
        public int fromIndex { get; set; }
        public TbEntityId targetRuleChainId { get; set; }
        public AdditionalInfo additionalInfo { get; set; }
        public string type { get; set; }
    }

    public static class MyExtensions
    {
        /// <summary>
        /// Takes the first attribute with the given key, so later duplicates are ignored, and
        /// returns default(T) when none matches. The value makes a JSON round trip so any stored
        /// type converts: 42 serialises to "42", parses to a JToken, and Value&lt;int&gt; gives 42.
        /// </summary>
        public static T GetValue<T>(this IEnumerable<TbAttribute> attributes, string key)
        {
            var attribute = attributes.FirstOrDefault(attribute => attribute.key == key);

            if (attribute == null) return default(T);

            return JToken.Parse(JsonConvert.SerializeObject(attribute.value)).Value<T>();
        }
    }

    /// <summary>
    /// Base for the entity filter models; type names the filter kind, and each subclass adds that
    /// kind's fields.
    /// </summary>
    public abstract class EntityFilter
    {
        public string type { get; set; }
    }

    public class EntityTypeFilter : EntityFilter
    {
        public string entityType { get; set; }
    }

    public class AssetTypeFilter : EntityFilter
    {
        public string assetType { get; set; }
        public string assetnameFilter { get; set; }
    }

    /// <summary>
    /// Carries only a fixed message; the causing exception is not attached.
    /// </summary>
    public class ThingsboardErrorException : Exception
    {
        public ThingsboardErrorException() : base("Thingsboard errors occured")
        { }
    }

}

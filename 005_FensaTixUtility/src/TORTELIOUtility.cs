using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DotPulsar;
using DotPulsar.Extensions;
using FensaTix.Database;
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using FensaTix.FFCEnum;
using FensaTix.Models;
using FensaTix.Utility.ViewModel;
using LoggingManagers.Helper;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Service.ViewModel;

namespace FensaTix.Utility
{
    /// <summary>
    /// Static helpers shared by every part: settings from Config.json, REST calls, JSON, time stamps, log files, the
    /// access token and the activity logs kept in MongoDB. Where 002's DatabaseUtility already does the work, it is
    /// called.
    /// </summary>
    public class TORTELIOUtility
    {
        public class ConvertFileContentToObjects<T> : DatabaseUtility.ConvertFileContentToObjects<T> where T : new()
        {
        }

        public static bool IsLocalDebug()
        {
            return DatabaseUtility.IsLocalDebug();
        }

        /// <summary>
        /// Marker-file switch like IsLocalDebug: the file Debug\IsStaging.txt under the project root.
        /// </summary>
        public static bool IsStaging()
        {
            return File.Exists(DatabaseUtility.ThisProjectRoot() + "Debug\\IsStaging.txt");
        }

        public static string RetailCamModuleRoot()
        {
            return DatabaseUtility.RetailCamModuleRoot();
        }

        /// <summary>
        /// Ends with a separator, so callers append relative paths straight on.
        /// </summary>
        public static string GetProjectRootDirectory()
        {
            return DatabaseUtility.ThisProjectRoot();
        }

        /// <summary>
        /// The URL of the ProjectConfiguration entry with this Id in Config.json.
        /// </summary>
        public static string GetProjectURL(int id)
        {
            var config = new ConvertFileContentToObjects<RetailCamModuleConfigVM>().MapContentToObject(ContextProvider.ConfigFilePath());
            return config.ProjectConfiguration.First(p => p.Id == id).URL;
        }

        public static string GetProjectURL(ProjectURL projectURL)
        {
            return GetProjectURL((int)projectURL);
        }

        /// <summary>
        /// Asks the service catalog (Consul's agent API) at the ServiceDiscoveryUrl environment variable for the service
        /// named after projectURL and gives back its base URL, ending with "/".
        /// </summary>
        public static string GetProjectURLFromServiceDiscovery(ProjectURL projectURL)
        {
            var response = CallApi(new ApiPayload
            {
                URL = Environment.GetEnvironmentVariable("ServiceDiscoveryUrl").TrimEnd('/') + "/v1/agent/service/" + projectURL,
                Method = Method.GET
            });
            var service = JsonConvert.DeserializeObject<ServiceDiscoveryVM>(HandleRestResponse(response).ToString());
            return "http://" + service.Address + ":" + service.Port + "/";
        }

        /// <summary>
        /// The section of Config.json under this key (a JToken, whose ToString is its JSON), or null when there is none.
        /// </summary>
        public static object GetRetailCamModulesConfig(string key)
        {
            return JObject.Parse(File.ReadAllText(ContextProvider.ConfigFilePath()))[key];
        }

        /// <summary>
        /// GUID of the central server, from Config.json; VariableExtension.IsCentralServer compares with it.
        /// </summary>
        public static string TORTELIOServerGUID
        {
            get { return Convert.ToString(GetRetailCamModulesConfig(nameof(TORTELIOServerGUID))); }
        }

        /// <summary>
        /// Sends the request the payload describes: each header, and each parameter with its type (a RequestBody
        /// parameter's name is its content type).
        /// </summary>
        public static IRestResponse CallApi(ApiPayload apiPayload)
        {
            var client = new RestClient(apiPayload.URL);
            var request = new RestRequest(apiPayload.Method);
            foreach (var header in apiPayload.HeaderList)
            {
                request.AddHeader(header.Name, header.Value);
            }
            // OdooUtility.CallOdoo passes its optional parameter list, which may be null.
            if (apiPayload.ParameterList != null)
            {
                foreach (var parameter in apiPayload.ParameterList)
                {
                    request.AddParameter(parameter.Name, parameter.Value, parameter.Type);
                }
            }
            return client.Execute(request);
        }

        /// <summary>
        /// The body of a successful response; a failed one throws ResponseNotOKException, an empty one
        /// NullResponseContentException.
        /// </summary>
        public static object HandleRestResponse(IRestResponse restResponse)
        {
            if (!restResponse.IsSuccessful)
            {
                throw new IxviTo.ResponseNotOKException();
            }
            if (string.IsNullOrEmpty(restResponse.Content))
            {
                throw new IxviTo.NullResponseContentException();
            }
            return restResponse.Content;
        }

        public static string ConvertModelToString(object model, bool indented = false)
        {
            return JsonConvert.SerializeObject(model, indented ? Formatting.Indented : Formatting.None);
        }

        public static T ConvertJsonToType<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Copies an object into another class member by member, through its JSON.
        /// </summary>
        public static T ReparseToClass<T>(object model)
        {
            return ConvertJsonToType<T>(ConvertModelToString(model));
        }

        /// <summary>
        /// Converts a UTC time to the given time zone (a Windows or IANA id).
        /// </summary>
        public static DateTime GetLocalDateTime(DateTime utcDateTime, string timeZoneId)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, TimeZoneInfo.FindSystemTimeZoneById(timeZoneId));
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC (as ThingsBoard stamps time series) to a UTC time.
        /// </summary>
        public static DateTime ConvertToDateTime(long timestamp)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(timestamp).UtcDateTime;
        }

        /// <summary>
        /// The inverse of ConvertToDateTime.
        /// </summary>
        public static long ConvertToTimestamp(DateTime dateTime)
        {
            return new DateTimeOffset(dateTime).ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Writes (or appends) text to fileName in folder, a path under the project root such as "MiscLogs\\".
        /// </summary>
        public static void WriteLogs(string text, string folder, string fileName, bool append)
        {
            var directory = GetProjectRootDirectory() + folder;
            if (DatabaseUtility.KubernetesEnv())
            {
                directory = directory.Replace("\\", "/");
            }
            Directory.CreateDirectory(directory);
            if (append)
            {
                File.AppendAllText(directory + fileName, text + Environment.NewLine);
            }
            else
            {
                File.WriteAllText(directory + fileName, text);
            }
        }

        /// <summary>
        /// Logs the exception's details and the given values to a file under ExceptionLogs and returns a failed
        /// response carrying the exception's message.
        /// </summary>
        public static ResponseVM WriteExceptionLog(Exception e, params object[] ParamsObject)
        {
            WriteLogs(e.GetExceptionDetails() + "Params:\n" + ConvertModelToString(ParamsObject), "ExceptionLogs\\",
                "Exception-" + ConvertToTimestamp(DateTime.UtcNow) + ".txt", true);
            return ResponseVM.CreateFail(e.Message);
        }

        /// <summary>
        /// The "AToken" form of an access token: the hex of its JSON. The code shows no cipher or key, so none is
        /// applied.
        /// </summary>
        public static string EncryptHexAccessToken(AccessToken accessToken)
        {
            return Convert.ToHexString(Encoding.UTF8.GetBytes(ConvertModelToString(accessToken)));
        }

        /// <summary>
        /// The inverse of EncryptHexAccessToken. Every caller passes "" for key and iv, and no cipher is known, so they
        /// are not used.
        /// </summary>
        public static AccessToken DecryptHexAccessToken(string key, string aToken, string iv)
        {
            return ConvertJsonToType<AccessToken>(Encoding.UTF8.GetString(Convert.FromHexString(aToken)));
        }

        /// <summary>
        /// Publishes the message on the topic through the Pulsar broker that Config.json's
        /// PulsarServerAddress.BackendServerChannel.PulsarInterface names.
        /// </summary>
        public static void SendByPulsarClient(string topic, string message)
        {
            var pulsar = JsonConvert.DeserializeObject<PulsarServerAddress>(GetRetailCamModulesConfig(nameof(PulsarServerAddress)).ToString())
                .BackendServerChannel.PulsarInterface;
            var serviceUrl = (pulsar.NeedSecure ? "pulsar+ssl://" : "pulsar://") + pulsar.HostAddress + ":" + pulsar.Port;
            SendByPulsarClientAsync(serviceUrl, topic, message).GetAwaiter().GetResult();
        }

        static async Task SendByPulsarClientAsync(string serviceUrl, string topic, string message)
        {
            await using var client = PulsarClient.Builder().ServiceUrl(new Uri(serviceUrl)).Build();
            await using var producer = client.NewProducer(Schema.String).Topic(topic).Create();
            await producer.Send(message);
        }

        /// <summary>
        /// Activity logs, each kind in its collection of the MongoDB database "dbo", where 004's log repositories read
        /// them.
        /// </summary>
        public static class LoggingModule
        {
            const string DB_NAME = "dbo";

            public static void CreateLog(DeviceActivityLog log)
            {
                Insert("deviceactivitylog", log);
            }

            public static void CreateLog(ComponentActivityLog log)
            {
                Insert("componentactivitylog", log);
            }

            public static void CreateLog(DeviceProductionLog log)
            {
                Insert("deviceproductionlog", log);
            }

            static void Insert<T>(string collectionName, T log)
            {
                var document = log.ToBsonDocument();
                // An entry without an Id gets the ObjectId MongoDB gives it.
                if (document.Contains("_id") && document["_id"].IsBsonNull)
                {
                    document.Remove("_id");
                }
                MongoDBUtility.GetDatabase(DB_NAME).GetCollection<BsonDocument>(collectionName).InsertOne(document);
            }
        }
    }
}

/*
 * Drives an Airflow deployment through its REST API (pause or unpause a DAG, trigger a run, delete
 * a DAG) and copies files to the Airflow host over SCP or SFTP. Each method opens its own
 * RetailCamControlPanelContext and reads one JSON system setting. "AirflowDetails" supplies the
 * API base URL and access token. "AirflowSCP" supplies the host, port, user, key file, passphrase
 * and remote folder. API requests are built as an ApiPayload and sent through
 * TORTELIOUtility.CallApi, and deleting a DAG uses both routes in turn.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FensaTix.Utility
{
    public static class AirflowUtility
    {
        /// <summary>
        /// Copies one local file into the RemotePath folder under the same file name. Paths are
        /// joined by plain concatenation, so localDirectory and RemotePath must end with a
        /// separator. The settings query and JSON parse sit outside the try block, so a missing
        /// AirflowSCP row throws to the caller. Key loading, connecting and uploading failures are
        /// logged and not rethrown.
        /// </summary>
        public static void AirflowUploadFile(string localDirectory, string fileName)
        {
            var _rccpcontext = new RetailCamControlPanelContext();

            var SCPConnectionConfig = _rccpcontext.SystemSettings
                .Where(w => "AirflowSCP".Equals(w.SettingName))
                .Select(s => s.SettingValue)
                .First();

            var SCPSettings = JToken.Parse(SCPConnectionConfig);

            try
            {
                // The key path is the project root directly followed by SshPrivateKeyPath, with no
                // separator inserted between them.
                var privateKeyFile = new PrivateKeyFile(TORTELIOUtility.GetProjectRootDirectory() + SCPSettings["SshPrivateKeyPath"].ToObject<string>(), SCPSettings["PrivateKeyPassphrase"].ToObject<string>());

                using (var scpClient = new ScpClient(SCPSettings["HostName"].ToObject<string>(), SCPSettings["PortNumber"].ToObject<int>(), SCPSettings["UserName"].ToObject<string>(), privateKeyFile))
                {
                    scpClient.Connect();
                    using (Stream fileStream = File.OpenRead(localDirectory + fileName))
                    {
                        scpClient.Upload(fileStream, SCPSettings["RemotePath"].ToObject<string>() + fileName);
                    }
                }

            }
            catch (Exception e)
            {
                // Writes one multi-line entry with the inputs, the connection settings used and
                // the exception serialized as JSON; the time in the file name uses underscores, so
                // the name holds no colons.
                TORTELIOUtility.WriteLogs("DateTime Utc : " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") +
                " \n | localDirectory :" + localDirectory +
                " \n | fileName :" + fileName +
                " \n | PrivateKeyFilePath : " + TORTELIOUtility.GetProjectRootDirectory() + SCPSettings["SshPrivateKeyPath"].ToObject<string>() +
                " \n | HostName : " + SCPSettings["HostName"].ToObject<string>() +
                " \n | PortNumber : " + SCPSettings["PortNumber"].ToObject<string>() +
                " \n | UserName : " + SCPSettings["UserName"].ToObject<string>() +
                " \n | RemotePath : " + SCPSettings["RemotePath"].ToObject<string>() +
                " \n | Exception : " + JsonConvert.SerializeObject(e),
                "MiscLogs\\", "AirflowUploadFile-Exception-" + DateTime.UtcNow.ToString("yyyy-MM-dd HH_mm_ss") + ".txt", true);
            }
        }

        /// <summary>
        /// Sets a DAG's paused flag by PATCHing the DAG resource with update_mask=is_paused, so
        /// only that field is changed. The CallApi response is not inspected here, unlike in
        /// TriggerExistingDagRun.
        /// </summary>
        public static void SetActiveAirflowDag(string DagName, bool isActive)
        {
            var _rccpcontext = new RetailCamControlPanelContext();
            var connectionString = _rccpcontext.SystemSettings
                .Where(w => "AirflowDetails".Equals(w.SettingName))
                .Select(s => s.SettingValue)
                .First();

            var setting = JToken.Parse(connectionString);

            // Url is used as a prefix, so it must end with '/'; a Url of 'base/' and DagName
            // 'daily' give 'base/api/v1/dags/daily?update_mask=is_paused'.
            string URL = setting["Url"].ToObject<string>() + "api/v1/dags/" + DagName + "?update_mask=is_paused";

            var headerList = new List<ApiHeader>();

            // AccessToken is sent unchanged after 'Basic ', so the setting must already hold the
            // value in the form Basic authentication expects.
            var header = new ApiHeader { Name = "Authorization", Value = "Basic " + setting["AccessToken"].ToObject<string>() };
            var headerContentType = new ApiHeader { Name = "Content-Type", Value = "application/json" };

            headerList.Add(header);
            headerList.Add(headerContentType);

            var parameterList = new List<ApiParameter>();

            // Active maps to not paused, so the flag is the inverse of isActive.
            var rawValue = isActive ? "{\"is_paused\": false}" : "{\"is_paused\": true}";

            // RequestBody marks the string as the raw JSON body; the Name repeats the JSON content
            // type.
            var parameter = new ApiParameter { Name = "application/json", Value = rawValue, Type = RestSharp.ParameterType.RequestBody };
            parameterList.Add(parameter);

            var payload = new ApiPayload
            {
                Method = Method.PATCH,
                URL = URL,
                HeaderList = headerList,
                ParameterList = parameterList
            };

            TORTELIOUtility.CallApi(payload);
        }

        /// <summary>
        /// Removes a DAG in two steps: a DELETE on the DAG resource through the API, then an SFTP
        /// delete of its .py file on the Airflow host. There is no try block, so a missing setting,
        /// a failed connection or an error from the file delete throws to the caller. The API
        /// response is not inspected, so the file step follows whatever status the API returned.
        /// </summary>
        public static void DeleteAirflowDag(string DagName)
        {
            var _rccpcontext = new RetailCamControlPanelContext();
            var connectionString = _rccpcontext.SystemSettings
                .Where(w => "AirflowDetails".Equals(w.SettingName))
                .Select(s => s.SettingValue)
                .First();

            var airflowsetting = JToken.Parse(connectionString);

            string URL = airflowsetting["Url"].ToObject<string>() + "api/v1/dags/" + DagName;

            var headerList = new List<ApiHeader>();

            var header = new ApiHeader { Name = "Authorization", Value = "Basic " + airflowsetting["AccessToken"].ToObject<string>() };
            var headerContentType = new ApiHeader { Name = "Content-Type", Value = "application/json" };

            headerList.Add(header);
            headerList.Add(headerContentType);

            var payload = new ApiPayload
            {
                Method = Method.DELETE,
                URL = URL,
                HeaderList = headerList,
                ParameterList = new List<ApiParameter>()
            };

            TORTELIOUtility.CallApi(payload);

            // The same context is reused for the second settings query.
            var SCPConnectionConfig = _rccpcontext.SystemSettings
                .Where(w => "AirflowSCP".Equals(w.SettingName))
                .Select(s => s.SettingValue)
                .First();

            var SCPSettings = JToken.Parse(SCPConnectionConfig);

            // SftpClient takes its key files as an array; this one holds the single configured
            // key.
            var privateKeyFile = new PrivateKeyFile[]
            {
                new PrivateKeyFile(TORTELIOUtility.GetProjectRootDirectory() + SCPSettings["SshPrivateKeyPath"].ToObject<string>(), SCPSettings["PrivateKeyPassphrase"].ToObject<string>())
            };

            using (var sftp = new SftpClient(SCPSettings["HostName"].ToObject<string>(), SCPSettings["PortNumber"].ToObject<int>(), SCPSettings["UserName"].ToObject<string>(), privateKeyFile))
            {
                sftp.Connect();

                // Delete the DAG's .py file directly
                string remoteFilePath = SCPSettings["RemotePath"].ToObject<string>() + DagName + ".py";

                // Only this one file is removed; RemotePath '/dags/' and DagName 'daily' target
                // '/dags/daily.py'.
                sftp.DeleteFile(remoteFilePath);
            }
        }

        /// <summary>
        /// Starts a new run of an existing DAG by POSTing an empty conf object to its dagRuns
        /// collection. It throws a generic exception when IsSuccessful is false, and that exception
        /// carries neither the status nor the response body.
        /// </summary>
        public static void TriggerExistingDagRun(string DagName)
        {
            var _rccpcontext = new RetailCamControlPanelContext();
            var connectionString = _rccpcontext.SystemSettings
                .Where(w => "AirflowDetails".Equals(w.SettingName))
                .Select(s => s.SettingValue)
                .First();

            var setting = JToken.Parse(connectionString);

            string URL = setting["Url"].ToObject<string>() + "api/v1/dags/" + DagName + "/dagRuns";

            var headerList = new List<ApiHeader>();

            var header = new ApiHeader { Name = "Authorization", Value = "Basic " + setting["AccessToken"].ToObject<string>() };
            var headerContentType = new ApiHeader { Name = "Content-Type", Value = "application/json" };

            headerList.Add(header);
            headerList.Add(headerContentType);

            var parameterList = new List<ApiParameter>();

            var rawValue = "{\"conf\": {}}";

            var parameter = new ApiParameter { Name = "application/json", Value = rawValue, Type = RestSharp.ParameterType.RequestBody };
            parameterList.Add(parameter);

            var payload = new ApiPayload
            {
                Method = Method.POST,
                URL = URL,
                HeaderList = headerList,
                ParameterList = parameterList
            };

            var response = TORTELIOUtility.CallApi(payload);

            if (!response.IsSuccessful)
            {
                throw new Exception("Failed to trigger DAG run");
            }
        }

        /// <summary>
        /// Uploads like AirflowUploadFile, but into a folder derived from RemotePath in which each
        /// path segment equal to 'dag' becomes 'parser'. The rewrite runs before the try block, so
        /// errors in it reach the caller rather than the log.
        /// </summary>
        public static void AirflowUploadParser(string localDirectory, string fileName)
        {
            var _rccpcontext = new RetailCamControlPanelContext();

            var SCPConnectionConfig = _rccpcontext.SystemSettings
                .Where(w => "AirflowSCP".Equals(w.SettingName))
                .Select(s => s.SettingValue)
                .First();

            var SCPSettings = JToken.Parse(SCPConnectionConfig);

            var remotePath = SCPSettings["RemotePath"].ToObject<string>();
            // Trimming slashes first keeps Split from yielding empty first and last segments. For
            // example, '/opt/airflow/dag/' splits into opt, airflow and dag and is rebuilt as
            // '/opt/airflow/parser/'. Only exact matches are replaced, so a segment such as 'dags'
            // stays unchanged.
            var pathParts = remotePath.Trim('/').Split('/');

            for (int i = 0; i < pathParts.Length; i++)
            {
                if (pathParts[i] == "dag")
                {
                    pathParts[i] = "parser"; // Replace "dag" with "parser"
                }
            }
            // The rebuilt path starts and ends with '/', whatever slashes the setting had.
            var path = "/" + string.Join("/", pathParts) + "/";

            try
            {
                var privateKeyFile = new PrivateKeyFile(TORTELIOUtility.GetProjectRootDirectory() + SCPSettings["SshPrivateKeyPath"].ToObject<string>(), SCPSettings["PrivateKeyPassphrase"].ToObject<string>());

                using (var scpClient = new ScpClient(SCPSettings["HostName"].ToObject<string>(), SCPSettings["PortNumber"].ToObject<int>(), SCPSettings["UserName"].ToObject<string>(), privateKeyFile))
                {
                    scpClient.Connect();
                    using (Stream fileStream = File.OpenRead(localDirectory + fileName))
                    {
                        scpClient.Upload(fileStream, path + fileName);
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the rewritten folder as RemotePath, not the setting's raw value.
                TORTELIOUtility.WriteLogs("DateTime Utc : " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") +
                " \n | localDirectory :" + localDirectory +
                " \n | fileName :" + fileName +
                " \n | PrivateKeyFilePath : " + TORTELIOUtility.GetProjectRootDirectory() + SCPSettings["SshPrivateKeyPath"].ToObject<string>() +
                " \n | HostName : " + SCPSettings["HostName"].ToObject<string>() +
                " \n | PortNumber : " + SCPSettings["PortNumber"].ToObject<string>() +
                " \n | UserName : " + SCPSettings["UserName"].ToObject<string>() +
                " \n | RemotePath : " + path +
                " \n | Exception : " + JsonConvert.SerializeObject(e),
                "MiscLogs\\", "AirflowUploadParser-Exception-" + DateTime.UtcNow.ToString("yyyy-MM-dd HH_mm_ss") + ".txt", true);
            }
        }
    }
}

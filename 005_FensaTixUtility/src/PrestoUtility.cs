/*
 * Runs SQL against a Presto server and packs the outcome into a MethodResponse. QueryPrestoDBAsyc
 * reads the module's JSON config file on every call and picks the enabled Presto connection entry.
 * It builds a client from that entry's host, port and user, then returns the rows as JSON in Data
 * and as JSON or CSV in Message. Any exception, including a missing config or connection entry,
 * ends up as IsSuccessful false with the serialised exception in ErrorMessage.
 */
using BAMCIS.PrestoClient;
using BAMCIS.PrestoClient.Interfaces;
using BAMCIS.PrestoClient.Model.Statement;
using FensaTix.Database;
using FensaTix.Database.ViewModel;
using FensaTix.Utility.ViewModel;
using System;
using System.Threading.Tasks;

namespace FensaTix.Utility
{
    public class PrestoUtility
    {
        #region config
        /// <summary>
        /// Returns null when the file can't be read or mapped; the caller then fails on Config and
        /// reports that through its own catch.
        /// </summary>
        public static RetailCamModuleConfigVM ReadConfigJSONFileContent()
        {
            RetailCamModuleConfigVM RetailCamModuleConfig = null;
            try
            {
                TORTELIOUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM> ModelMapper = new TORTELIOUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM>();
                RetailCamModuleConfig = ModelMapper.MapContentToObject(ContextProvider.ConfigFilePath());
            }
            catch (Exception)
            {
            }
            return RetailCamModuleConfig;
        }
        #endregion

        #region query
        /// <summary>
        /// Blocks the calling thread on the async query through Result.
        /// </summary>
        public static MethodResponse QueryPrestoDB(string PrestoSQL, bool JsonData = true)
        {
            var response = QueryPrestoDBAsyc(PrestoSQL, JsonData).Result;
            return response;
        }

        /// <summary>
        ///   Query Presto DB
        /// </summary>
        /// <param name="PrestoSQL">SQL for presto database.</param>
        /// <param name="JsonData">if the presto sql query return data is false default return CsvData</param>
        /// <returns>Query json string</returns>
        ///        
        public static async Task<MethodResponse> QueryPrestoDBAsyc(string PrestoSQL, bool JsonData = true)
        {
            MethodResponse result = new MethodResponse();
            try
            {
                RetailCamModuleConfigVM Config = ReadConfigJSONFileContent();
                // DataSource holds "host,port": "db01,8081" gives host db01 and port 8081. "db01"
                // alone, or a string whose comma is at position zero, uses the whole string as
                // host and port 8080.
                DBConnectionVM DBConnection = Config.DatabaseConnectionString.Find(f => f.Name == "PrestoClient" && f.IsEnabled == true && !string.IsNullOrEmpty(f.DataSource));
                // 创建客户端配置
                var config = new PrestoClientSessionConfig
                {
                    Host = DBConnection.DataSource.IndexOf(',') > 0 ? DBConnection.DataSource.Substring(0, DBConnection.DataSource.IndexOf(',')) : DBConnection.DataSource,
                    Port = DBConnection.DataSource.IndexOf(',') > 0 ? Convert.ToInt32(DBConnection.DataSource.Substring(DBConnection.DataSource.IndexOf(',') + 1, DBConnection.DataSource.Length - DBConnection.DataSource.IndexOf(',') - 1)) : 8080,
                    User = DBConnection.UserID,
                };

                // 创建客户端
                IPrestoClient client = new PrestodbClient(config);

                // 创建 V1 版本的请求
                ExecuteQueryV1Request request = new ExecuteQueryV1Request(PrestoSQL);

                // 运行并得到响应
                ExecuteQueryV1Response queryResponse = await client.ExecuteQueryV1(request);

                result.IsSuccessful = queryResponse.Responses.Count >= 0;
                // Data always gets the JSON form; Message gets JSON too, or CSV rows joined by
                // newlines when JsonData is false.
                result.Data = Convert.ToString(queryResponse.DataToJson());
                if (JsonData)
                {
                    result.Message = queryResponse.DataToJson();
                }
                else
                {
                    result.Message = string.Join(Environment.NewLine, queryResponse.DataToCsv());
                }
            }
            catch (Exception ex)
            {
                result.IsSuccessful = false;
                // The exception is turned into text so the caller gets details without catching.
                result.ErrorMessage = TORTELIOUtility.ConvertModelToString(ex, false);
            }
            return result;
        }
        #endregion // !query
    }
}

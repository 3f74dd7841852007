/*
 * Wraps the Node-RED admin HTTP API for creating, updating, deleting and reading flows. Each
 * public method builds its URL from Setting.Host and passes headers and body parameters to
 * CallApi. CallApi adds a bearer token when credentials are set, sends the request and throws
 * unless the status is 200 or 204. GetFlow and GetFlows parse the response body into a JObject or
 * into Node objects.
 */
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace FensaTix.Utility
{
  public class NodeRedClient
  {
    private NodeRedSetting Setting { get; }

    public NodeRedClient(NodeRedSetting nodeRedSetting)
    {
      Setting = nodeRedSetting;
    }

    #region Public Methods

    /// <summary>
    /// The configuration is serialized to JSON and sent as the raw request body under an empty
    /// parameter name.
    /// </summary>
    public async Task CreateFlow(object flowConfiguration)
    {
      var headerList = new List<ApiHeader>()
      {
        new ApiHeader() { Name = "Content-Type", Value = "application/json"}
      };

      var parameterList = new List<ApiParameter>()
      {
        new ApiParameter() { Name = "", Value = JsonConvert.SerializeObject(flowConfiguration), Type = ParameterType.RequestBody }
      };

      await CallApi(Setting.Host + "/flow", Method.POST, headerList, parameterList);
    }

    public async Task UpdateFlow(string flowId, object flowConfiguration)
    {
      var headerList = new List<ApiHeader>()
      {
        new ApiHeader() { Name = "Content-Type", Value = "application/json"}
      };

      var parameterList = new List<ApiParameter>()
      {
        new ApiParameter() { Name = "", Value = JsonConvert.SerializeObject(flowConfiguration), Type = ParameterType.RequestBody }
      };

      await CallApi(Setting.Host + "/flow/" + flowId, Method.PUT, headerList, parameterList);
    }

    public async Task DeleteFlow(string flowId)
    {
      await CallApi(Setting.Host + "/flow/" + flowId, Method.DELETE);
    }

    public async Task<JObject> GetFlow(string flowId)
    {
      var response = await CallApi(Setting.Host + "/flow/" + flowId, Method.GET);

      return JObject.Parse(response.Content);
    }

    public async Task<IEnumerable<Node>> GetFlows()
    {
      var response = await CallApi(Setting.Host + "/flows", Method.GET);

      return JsonConvert.DeserializeObject<IEnumerable<Node>>(response.Content);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// When both username and password are set, a new token is requested before every call.
    /// Otherwise the request is sent without an Authorization header.
    /// </summary>
    private async Task<IRestResponse> CallApi(string url, Method method, List<ApiHeader> headerList = null, List<ApiParameter> parameterList = null)
    {
      RestClient client = new RestClient(url);
      RestRequest request = new RestRequest(url, method);

      if (Setting.Username.IsNotNullOrEmpty() && Setting.Password.IsNotNullOrEmpty())
      {
        var bearerToken = await GetAccessToken();
        request.AddHeader("Authorization", "Bearer " + bearerToken);
      }

      if (headerList != null)
      {
        foreach (ApiHeader header in headerList)
        {
          request.AddHeader(header.Name, header.Value);
        }
      }

      if (parameterList != null)
      {
        foreach (ApiParameter parameter in parameterList)
        {
          request.AddParameter(parameter.Name, parameter.Value, parameter.Type);
        }
      }

      var response = await client.ExecuteAsync(request);

      EnsureSuccessStatusCode(response);

      return response;
    }

    /// <summary>
    /// Logs in with the password grant under the node-red-editor client id and returns access_token
    /// from the JSON reply. A reply without that field throws when the token is read.
    /// </summary>
    private async Task<string> GetAccessToken()
    {
      RestClient client = new RestClient(Setting.Host + "/auth/token");
      RestRequest request = new RestRequest(Setting.Host + "/auth/token", Method.POST);

      request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
      request.AddParameter("client_id", "node-red-editor");
      request.AddParameter("scope", "*");
      request.AddParameter("grant_type", "password");
      request.AddParameter("username", Setting.Username);
      request.AddParameter("password", Setting.Password);

      var response = await client.ExecuteAsync(request);
      JObject tokenInfo = JObject.Parse(response.Content);

      return tokenInfo["access_token"].Value<string>();
    }

    /// <summary>
    /// Any other status throws with the response body as the message, including a 2xx code other
    /// than these two.
    /// </summary>
    private void EnsureSuccessStatusCode(IRestResponse restResponse)
    {
      if (restResponse.StatusCode != HttpStatusCode.OK && restResponse.StatusCode != HttpStatusCode.NoContent)
      {
        throw new Exception(restResponse.Content);
      }
    }

    #endregion

    /// <summary>
    /// Deserialization target for the entries of the /flows response.
    /// </summary>
    public class Node
    {
      public string Id { get; set; }
      public string Type { get; set; }
      public string Label { get; set; }
      public bool Disabled { get; set; }
    }

    /// <summary>
    /// Host is placed directly in front of paths such as /flow, so it must not end with a slash.
    /// </summary>
    public class NodeRedSetting
    {
      public string Host { get; set; }
      public string Username { get; set; }
      public string Password { get; set; }
    }
  }
}

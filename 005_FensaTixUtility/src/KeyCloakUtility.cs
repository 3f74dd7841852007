/*
 * Reads Keycloak connection settings from module configuration and uses them to build admin API
 * URLs, get a service-account token and fetch the realm's id. Each method catches every exception
 * and returns its starting value, so callers see an empty string instead of an error.
 * GetKeycloakRealmId needs GetKeyCloakServiceAccountAccessToken for its bearer header, and both
 * rely on GetKeyCloakInfo. Each call reloads the configuration, and a realm lookup also requests a
 * new token.
 */
using System;
using FensaTix.Database.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace FensaTix.Utility
{
  public class KeyCloakUtility
  {
    /// <summary>
    /// Deserializes the configuration entry named KeyCloakInfo. If loading or parsing fails, a
    /// default-constructed instance is returned.
    /// </summary>
    public static KeyCloakInfo GetKeyCloakInfo()
    {
      KeyCloakInfo info = new KeyCloakInfo();
      try
      {
        info = JsonConvert.DeserializeObject<KeyCloakInfo>(TORTELIOUtility.GetRetailCamModulesConfig(nameof(KeyCloakInfo)).ToString());
      }
      catch (Exception ex)
      {
      }
      return info;
    }


    /// <summary>
    /// KeycloakUrl is joined without an added slash, so it must end with one. For example, Url
    /// "users" gives "{KeycloakUrl}admin/realms/{Realm}/users".
    /// </summary>
    public static string ConstructKeyCloakUrl(string Url)
    {
      string returnableValue = "";
      try
      {

        KeyCloakInfo info = GetKeyCloakInfo();
        string baseUrl = info != null ? info.KeycloakUrl + "admin/realms/" + info.Realm + "/" : "";
        returnableValue = baseUrl + Url;
      }
      catch (Exception ex)
      {
      }
      return returnableValue;
    }

    /// <summary>
    /// Uses the OAuth2 client-credentials grant at the realm's OpenID Connect token endpoint. Only
    /// a 200 response with a non-empty body yields the access_token.
    /// </summary>
    public static string GetKeyCloakServiceAccountAccessToken()
    {
      string returnableValue = "";
      try
      {
        KeyCloakInfo info = GetKeyCloakInfo();
        string url = info != null ? info.KeycloakUrl + "realms/" + info.Realm + "/protocol/openid-connect/token" : "";
        string clientId = info != null ? info.ClientId : "";
        string clientSecret = info != null ? info.ClientSecret : "";
        //++++ Token Get Api call ++++
        var client = new RestClient(url);
        client.Timeout = -1;
        var request = new RestRequest(Method.POST);
        request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
        request.AddParameter("grant_type", "client_credentials");
        request.AddParameter("client_id", clientId);
        request.AddParameter("client_secret", clientSecret);
        var response = client.Execute(request);
        System.Net.HttpStatusCode statusCode = response.StatusCode;
        //IF CONDITION CHECK
        if (statusCode == System.Net.HttpStatusCode.OK)
        {
          KeyCloakLoginViewModel TokenResponse = !String.IsNullOrEmpty(response.Content) ? JsonConvert.DeserializeObject<KeyCloakLoginViewModel>(response.Content) : null;
          if (TokenResponse != null)
          {
            returnableValue = TokenResponse.access_token;
          }
        }
      }
      catch (Exception ex)
      {
      }
      return returnableValue;
    }

    public static string GetKeycloakRealmId()
    {
      string returnableValue = "";
      try
      {
        KeyCloakInfo info = GetKeyCloakInfo();
        string url = info != null ? info.KeycloakUrl + "admin/realms/" + info.Realm : "";
        string clientId = info != null ? info.ClientId : "";
        string clientSecret = info != null ? info.ClientSecret : "";
        var client = new RestClient(url);
        client.Timeout = -1;
        var request = new RestRequest(Method.GET);
        request.AddHeader("Authorization", "Bearer " + GetKeyCloakServiceAccountAccessToken());

        IRestResponse response = client.Execute(request);
        System.Net.HttpStatusCode statusCode = response.StatusCode;
        //IF CONDITION CHECK
        if (statusCode == System.Net.HttpStatusCode.OK)
        {
          if (!String.IsNullOrEmpty(response.Content))
          {
            JObject keycloakObject = JObject.Parse(response.Content);
            // A realm response without an id throws here, and the catch below then leaves the
            // result empty.
            returnableValue = keycloakObject["id"].ToString();
          }
        }
      }
      catch (Exception ex)
      {
      }
      return returnableValue;
    }
  }
}

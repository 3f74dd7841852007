// Stand-in for the Keycloak sign-in server (Config.json KeyCloakInfo.KeycloakUrl), for KeyCloakUtility: the client
// credentials token of the client in KeyCloakInfo, and the realm that token may read. A plain stand-in: it knows one
// realm and one client, those of the Config.json it was started with; tokens are random and live until it stops.
using System;
using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServiceStandIns
{
    public static class Keycloak
    {
        public static void Map(WebApplication app, int port, JsonNode keyCloakInfo)
        {
            var routes = Program.OnPort(app, port);
            string realm = (string)keyCloakInfo["Realm"], clientId = (string)keyCloakInfo["ClientId"], clientSecret = (string)keyCloakInfo["ClientSecret"];
            string realmId = Guid.NewGuid().ToString();
            var tokens = new ConcurrentDictionary<string, string>(); // token -> realm it was issued in

            routes.MapPost("realms/{name}/protocol/openid-connect/token", async (HttpRequest request, string name) =>
            {
                var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
                if (name != realm)
                    return Results.NotFound(new { error = "Realm does not exist" });
                if (form == null || form["grant_type"] != "client_credentials" || form["client_id"] != clientId || form["client_secret"] != clientSecret)
                    return Results.Json(new { error = "unauthorized_client", error_description = "Invalid client or Invalid client credentials" }, statusCode: 401);
                string token = Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32));
                tokens[token] = name;
                return Results.Ok(new { access_token = token, token_type = "Bearer" });
            });

            routes.MapGet("admin/realms/{name}", (HttpRequest request, string name) =>
            {
                string authorization = request.Headers.Authorization.ToString();
                string token = authorization.StartsWith("Bearer ") ? authorization.Substring(7) : "";
                if (!tokens.TryGetValue(token, out string tokenRealm) || tokenRealm != name)
                    return Results.Json(new { error = "HTTP 401 Unauthorized" }, statusCode: 401);
                return Results.Ok(new { id = realmId, realm = name });
            });
        }
    }
}

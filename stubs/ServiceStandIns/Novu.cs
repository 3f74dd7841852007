// Stand-in for the Novu notification service (the BackendUrl of the "Novu" SystemSettings row), for
// NovuUtility.CallNovuAPI: events triggered through v1/events/trigger are recorded and acknowledged with a
// transaction id, and read back through v1/notifications. A plain stand-in: one environment, whose API key is ApiKey
// below (the callers write it into the "Novu" row); the events live in memory until it stops.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServiceStandIns
{
    public static class Novu
    {
        public const string ApiKey = "stand-in-novu-api-key";

        public static void Map(WebApplication app, int port)
        {
            var routes = Program.OnPort(app, port);
            var events = new ConcurrentQueue<JsonObject>();
            // Every route needs "Authorization: ApiKey <ApiKey>".
            routes.AddEndpointFilter(async (context, next) =>
                context.HttpContext.Request.Headers.Authorization.ToString() == "ApiKey " + ApiKey
                    ? await next(context)
                    : Results.Json(new { statusCode = 401, message = "API Key not found" }, statusCode: 401));

            routes.MapPost("v1/events/trigger", (JsonObject trigger) =>
            {
                if (string.IsNullOrEmpty((string)trigger["name"]) || trigger["to"] == null)
                    return Results.Json(new { statusCode = 400, message = "name and to are required" }, statusCode: 400);
                string transactionId = (string)trigger["transactionId"] ?? Guid.NewGuid().ToString();
                events.Enqueue(new JsonObject
                {
                    ["_id"] = Guid.NewGuid().ToString("N"),
                    ["transactionId"] = transactionId,
                    ["name"] = (string)trigger["name"],
                    ["to"] = trigger["to"].DeepClone(),
                    ["payload"] = trigger["payload"]?.DeepClone(),
                    ["createdAt"] = DateTime.UtcNow.ToString("o")
                });
                return Results.Json(new { data = new { acknowledged = true, status = "processed", transactionId } }, statusCode: 201);
            });

            // The recorded events, newest first; transactionId narrows them to one trigger.
            routes.MapGet("v1/notifications", (string transactionId) =>
            {
                var found = events.Where(e => transactionId == null || (string)e["transactionId"] == transactionId).Reverse().ToList();
                return Results.Ok(new { data = found, totalCount = found.Count });
            });
        }
    }
}

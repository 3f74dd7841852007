// Stand-in for ThingsBoard (Config.json ProjectConfiguration Id 9), for 005's ThingsboardUtility (its APIController and
// API routes), 004's ThingsboardRepository and the 003 objects that go through them (Area, WashroomSite, WashroomArea,
// WashroomTask, WashroomMetricThreshold, TbEntity). A working replacement kept in memory: the tenant user and the tokens it
// issued, assets and devices, relations, attributes per entity and scope, timeseries per entity, rule chains with their
// metadata (stored as sent, never run). Its rule engine and device transport are not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServiceStandIns
{
    public static class ThingsBoard
    {
        /// <summary>The tenant user ThingsboardUtility signs in as, with the password it sends (a placeholder, taken as it is).</summary>
        const string TenantUser = "tenant@thingsboard.org", TenantPassword = "<THINGSBOARD_PASSWORD>";

        /// <summary>An asset, a device or a rule chain (EntityType ASSET, DEVICE or RULE_CHAIN).</summary>
        class Entity
        {
            public string Id, EntityType, Name, Type, Label, AdditionalInfo;
            public long CreatedTime;
        }

        record Relation(string FromId, string FromType, string ToId, string ToType, string Type, string TypeGroup);

        static readonly HashSet<string> Tokens = new HashSet<string>();
        static readonly Dictionary<string, Entity> Entities = new Dictionary<string, Entity>();
        static readonly List<Relation> Relations = new List<Relation>();
        /// <summary>Entity id -> scope -> key -> value and its lastUpdateTs.</summary>
        static readonly Dictionary<string, Dictionary<string, Dictionary<string, (JsonNode Value, long Ts)>>> Attributes = new();
        /// <summary>Entity id -> key -> every (ts, value) written.</summary>
        static readonly Dictionary<string, Dictionary<string, List<(long Ts, JsonNode Value)>>> Timeseries = new();
        static readonly Dictionary<string, JsonNode> RuleChainMetadata = new Dictionary<string, JsonNode>();
        /// <summary>One request at a time works on the data.</summary>
        static readonly SemaphoreSlim Gate = new SemaphoreSlim(1);

        public static void Map(WebApplication app, int port)
        {
            var routes = Program.OnPort(app, port).MapGroup("api").AddEndpointFilter(async (context, next) =>
            {
                var request = context.HttpContext.Request;
                string authorization = request.Headers.Authorization;
                await Gate.WaitAsync();
                try
                {
                    // Every route but the login wants a token this stand-in issued.
                    if (!request.Path.Value.EndsWith("/auth/login", StringComparison.OrdinalIgnoreCase)
                        && (authorization == null || !authorization.StartsWith("Bearer ") || !Tokens.Contains(authorization.Substring(7))))
                        return Error(401, "Authentication failed");
                    return await next(context);
                }
                finally { Gate.Release(); }
            });

            routes.MapPost("auth/login", (JsonNode body) =>
            {
                // Only this one user exists. Each token is a random string that is never dropped,
                // not a JWT, and the answer has no refreshToken, unlike ThingsBoard's login.
                if ((string)body["username"] != TenantUser || (string)body["password"] != TenantPassword) return Error(401, "Invalid username or password");
                string token = Guid.NewGuid().ToString("N");
                Tokens.Add(token);
                return Results.Json(new { token });
            });

            routes.MapPost("entitiesQuery/find", (JsonNode body) => Find(body));

            routes.MapGet("plugins/telemetry/{entityType}/{entityId}/values/attributes", (string entityId, string keys) =>
                Results.Json((Attributes.TryGetValue(entityId, out var scopes) ? scopes.Values.SelectMany(scope => scope) : Enumerable.Empty<KeyValuePair<string, (JsonNode Value, long Ts)>>())
                    .Where(attribute => keys == null || Split(keys).Contains(attribute.Key))
                    .Select(attribute => new { lastUpdateTs = attribute.Value.Ts, key = attribute.Key, value = attribute.Value.Value })));

            routes.MapPost("plugins/telemetry/{entityType}/{entityId}/attributes/{scope}", (string entityId, string scope, JsonObject body) =>
            {
                if (!Attributes.TryGetValue(entityId, out var scopes)) Attributes[entityId] = scopes = new();
                if (!scopes.TryGetValue(scope, out var stored)) scopes[scope] = stored = new();
                foreach (var (key, value) in body) stored[key] = (value?.DeepClone(), Now());
                return Results.Ok();
            });

            // Values come back as strings unless useStrictDataTypes is true; only the latest point of each key.
            routes.MapGet("plugins/telemetry/{entityType}/{entityId}/values/timeseries", (string entityId, string keys, bool? useStrictDataTypes) =>
            {
                var latest = new JsonObject();
                foreach (var (key, points) in Timeseries.GetValueOrDefault(entityId, new()).Where(series => keys == null || Split(keys).Contains(series.Key)))
                {
                    var last = points.OrderBy(point => point.Ts).Last();
                    latest[key] = new JsonArray(new JsonObject { ["ts"] = last.Ts, ["value"] = useStrictDataTypes == true ? last.Value?.DeepClone() : Text(last.Value) });
                }
                return Results.Json(latest);
            });

            routes.MapGet("plugins/telemetry/{entityType}/{entityId}/keys/timeseries", (string entityId) =>
                Results.Json(Timeseries.GetValueOrDefault(entityId, new()).Keys));

            // How devices write telemetry: {key: value} stamped now, {ts, values: {...}}, or a list of either.
            routes.MapPost("plugins/telemetry/{entityType}/{entityId}/timeseries/{scope}", (string entityId, JsonNode body) =>
            {
                if (!Timeseries.TryGetValue(entityId, out var series)) Timeseries[entityId] = series = new();
                foreach (var entry in body is JsonArray list ? list : new JsonArray(body.DeepClone()))
                {
                    long ts = entry["values"] is JsonObject ? (long)entry["ts"] : Now();
                    foreach (var (key, value) in (entry["values"] ?? entry).AsObject())
                    {
                        if (!series.TryGetValue(key, out var points)) series[key] = points = new();
                        points.Add((ts, value?.DeepClone()));
                    }
                }
                return Results.Ok();
            });

            routes.MapPost("asset", (JsonNode body) => Save("ASSET", body));
            routes.MapDelete("asset/{id}", (string id) => Delete("ASSET", id));
            routes.MapGet("tenant/assets", (string assetName) => ByName("ASSET", assetName));
            // Unlike ThingsBoard, no device credentials or access token are made for a new device.
            routes.MapPost("device", (JsonNode body) => Save("DEVICE", body));
            routes.MapGet("tenant/devices", (string deviceName) => ByName("DEVICE", deviceName));

            routes.MapPost("relation", (JsonNode body) =>
            {
                var relation = RelationOf(body);
                Relations.Remove(relation);
                Relations.Add(relation);
                return Results.Ok();
            });

            // The relation to delete comes as the JSON body, in the shape it was saved.
            routes.MapDelete("relation", async (HttpRequest request) =>
            {
                var relation = RelationOf(await JsonNode.ParseAsync(request.Body));
                return Relations.Remove(relation) ? Results.Ok() : NotFound(relation.FromId + " -> " + relation.ToId);
            });

            routes.MapDelete("relations", (string entityId, string entityType) =>
            {
                Relations.RemoveAll(relation => (relation.FromId == entityId && relation.FromType == entityType) || (relation.ToId == entityId && relation.ToType == entityType));
                return Results.Ok();
            });

            // Walks every relation of the type group up to maxLevel, then keeps those that match a filter.
            routes.MapPost("relations", (JsonNode body) =>
            {
                var parameters = body["parameters"];
                int maxLevel = (int?)parameters["maxLevel"] ?? 0;
                string direction = (string)parameters["direction"], group = (string)parameters["relationTypeGroup"] ?? "COMMON";
                var filters = body["filters"]?.AsArray() ?? new JsonArray();
                return Results.Json(Walk((string)parameters["rootId"], direction, maxLevel, relation => relation.TypeGroup == group)
                    .Where(step => (bool?)parameters["fetchLastLevelOnly"] != true || step.Level == maxLevel)
                    .Select(step => step.Relation)
                    .Where(relation => filters.Count == 0 || filters.Any(filter => ((string)filter["relationType"] ?? relation.Type) == relation.Type
                        && (filter["entityTypes"] is not JsonArray types || types.Count == 0 || types.Any(type => (string)type == (direction == "FROM" ? relation.ToType : relation.FromType)))))
                    .Select(relation => new
                    {
                        from = new { entityType = relation.FromType, id = relation.FromId },
                        to = new { entityType = relation.ToType, id = relation.ToId },
                        type = relation.Type,
                        typeGroup = relation.TypeGroup,
                        additionalInfo = (object)null
                    }));
            });

            routes.MapPost("ruleChain", (JsonNode body) => Save("RULE_CHAIN", body));
            routes.MapDelete("ruleChain/{id}", (string id) => Delete("RULE_CHAIN", id));
            routes.MapGet("ruleChains", (int pageSize, int page, string textSearch) =>
                Page(Entities.Values.Where(entity => entity.EntityType == "RULE_CHAIN" && (textSearch == null || entity.Name.Contains(textSearch, StringComparison.OrdinalIgnoreCase)))
                    .OrderBy(entity => entity.CreatedTime).Select(Json), page, pageSize));
            routes.MapGet("ruleChain/{id}/metadata", (string id) => !Exists("RULE_CHAIN", id) ? NotFound(id) : Results.Json(RuleChainMetadata.GetValueOrDefault(id,
                new JsonObject { ["ruleChainId"] = new JsonObject { ["entityType"] = "RULE_CHAIN", ["id"] = id }, ["nodes"] = new JsonArray(), ["connections"] = new JsonArray() })));
            routes.MapPost("ruleChain/metadata", (JsonNode body) =>
            {
                string id = (string)body["ruleChainId"]?["id"];
                if (!Exists("RULE_CHAIN", id)) return NotFound(id);
                RuleChainMetadata[id] = body.DeepClone();
                // The metadata is answered just as it was sent, whereas ThingsBoard's answer gives
                // new rule nodes their ids.
                return Results.Json(RuleChainMetadata[id]);
            });
        }

        /// <summary>
        /// Entity filters assetType, deviceType and assetSearchQuery (relations of relationType walked from the root in its direction,
        /// to maxLevel or any depth, keeping the asset types given); ATTRIBUTE key filters with EQUAL on NUMERIC or STRING
        /// values, matched against the attributes of any scope. Sorted by createdTime in the pageLink's direction.
        /// </summary>
        static IResult Find(JsonNode query)
        {
            var filter = query["entityFilter"];
            var keyFilters = (query["keyFilters"] as JsonArray ?? new JsonArray()).ToList();
            if (keyFilters.Any(key => (string)key["key"]["type"] != "ATTRIBUTE" || (string)key["predicate"]["operation"] != "EQUAL" || (string)key["valueType"] is not ("NUMERIC" or "STRING")))
                return Error(400, "Only ATTRIBUTE key filters with EQUAL on NUMERIC or STRING values are kept by this stand-in");
            IEnumerable<Entity> found;
            switch ((string)filter["type"])
            {
                case "assetType":
                    found = Entities.Values.Where(entity => entity.EntityType == "ASSET" && entity.Type == (string)filter["assetType"]);
                    break;
                case "assetSearchQuery":
                    string direction = (string)filter["direction"], relationType = (string)filter["relationType"];
                    var assetTypes = filter["assetTypes"].AsArray().Select(type => (string)type).ToList();
                    found = Walk((string)filter["rootEntity"]["id"], direction, (int?)filter["maxLevel"] ?? 0, relation => relationType == null || relation.Type == relationType)
                        .Select(step => direction == "FROM" ? step.Relation.ToId : step.Relation.FromId).Distinct()
                        .Select(id => Entities.GetValueOrDefault(id))
                        .Where(entity => entity?.EntityType == "ASSET" && assetTypes.Contains(entity.Type));
                    break;
                case "deviceType":
                    found = Entities.Values.Where(entity => entity.EntityType == "DEVICE" && entity.Type == (string)filter["deviceType"]);
                    break;
                default:
                    return Error(400, "Entity filter " + filter["type"] + " is not kept by this stand-in");
            }
            found = found.Where(entity => keyFilters.All(key => Attributes.GetValueOrDefault(entity.Id, new()).Values
                .Where(scope => scope.ContainsKey((string)key["key"]["key"]))
                .Any(scope => (string)key["valueType"] == "NUMERIC"
                    ? Number(scope[(string)key["key"]["key"]].Value) is double value && value == Number(key["predicate"]["value"]["defaultValue"])
                    : Text(scope[(string)key["key"]["key"]].Value) == Text(key["predicate"]["value"]["defaultValue"]))));
            var pageLink = query["pageLink"];
            // Entities are only ever sorted by createdTime, while ThingsBoard sorts by the
            // sortOrder key that the pageLink names.
            found = (string)pageLink["direction"] == "DESC" ? found.OrderByDescending(entity => entity.CreatedTime) : found.OrderBy(entity => entity.CreatedTime);
            // entityFields and latestValues of the query are ignored, so each item holds only its
            // entityId, while ThingsBoard also fills latest with the fields and keys asked for.
            return Page(found.Select(entity => new { entityId = new { entityType = entity.EntityType, id = entity.Id } }), (int)pageLink["page"], (int)pageLink["pageSize"]);
        }

        static Relation RelationOf(JsonNode body) => new Relation((string)body["from"]["id"], (string)body["from"]["entityType"], (string)body["to"]["id"],
            (string)body["to"]["entityType"], (string)body["type"], (string)body["typeGroup"] ?? "COMMON");

        /// <summary>The relations reached from the root in the direction given (FROM: outgoing), level by level, to maxLevel (0: any depth), following those that pass.</summary>
        static List<(Relation Relation, int Level)> Walk(string rootId, string direction, int maxLevel, Func<Relation, bool> follow)
        {
            var reached = new List<(Relation, int)>();
            var seen = new HashSet<string> { rootId };
            var level = new List<string> { rootId };
            for (int depth = 1; level.Count > 0 && (maxLevel <= 0 || depth <= maxLevel); depth++)
            {
                var next = new List<string>();
                foreach (var relation in Relations.Where(relation => follow(relation) && level.Contains(direction == "FROM" ? relation.FromId : relation.ToId)).ToList())
                {
                    reached.Add((relation, depth));
                    string far = direction == "FROM" ? relation.ToId : relation.FromId;
                    if (seen.Add(far)) next.Add(far);
                }
                level = next;
            }
            return reached;
        }

        /// <summary>Creates the entity, or saves over the one whose id the body names. Asset and device names are unique.</summary>
        static IResult Save(string entityType, JsonNode body)
        {
            string id = (string)body["id"]?["id"], name = (string)body["name"];
            Entity entity;
            if (id == null) entity = new Entity { Id = Guid.NewGuid().ToString(), EntityType = entityType, CreatedTime = Now() };
            else if (!Exists(entityType, id)) return NotFound(id);
            else entity = Entities[id];
            if (string.IsNullOrEmpty(name)) return Error(400, "Name should be specified");
            if (entityType != "RULE_CHAIN" && Entities.Values.Any(other => other.EntityType == entityType && other.Name == name && other != entity))
                return Error(400, entityType + " with such name already exists");
            entity.Name = name;
            entity.Type = (string)body["type"];
            entity.Label = (string)body["label"];
            // ThingsBoard itself answers additionalInfo as a JSON object, but here an object that
            // is sent in is kept and answered as its JSON text.
            var info = body["additionalInfo"];
            // Answered as a string, as TbAsset and TbRuleChain read it.
            entity.AdditionalInfo = info == null ? null : info.GetValueKind() == JsonValueKind.String ? (string)info : info.ToJsonString();
            Entities[entity.Id] = entity;
            return Results.Json(Json(entity));
        }

        /// <summary>Deletes the entity with its relations, attributes, timeseries and rule chain metadata.</summary>
        static IResult Delete(string entityType, string id)
        {
            if (!Exists(entityType, id)) return NotFound(id);
            Entities.Remove(id);
            Attributes.Remove(id);
            Timeseries.Remove(id);
            RuleChainMetadata.Remove(id);
            Relations.RemoveAll(relation => relation.FromId == id || relation.ToId == id);
            return Results.Ok();
        }

        static IResult ByName(string entityType, string name) =>
            Entities.Values.FirstOrDefault(entity => entity.EntityType == entityType && entity.Name == name) is Entity found ? Results.Json(Json(found)) : NotFound(name);

        /// <summary>
        /// Only these six fields come back, while ThingsBoard's entities also carry tenantId among
        /// others.
        /// </summary>
        static object Json(Entity entity) => new
        {
            id = new { entityType = entity.EntityType, id = entity.Id },
            createdTime = entity.CreatedTime,
            name = entity.Name,
            type = entity.Type,
            label = entity.Label,
            additionalInfo = entity.AdditionalInfo
        };

        static IResult Page<T>(IEnumerable<T> items, int page, int pageSize)
        {
            var all = items.ToList();
            return Results.Json(new
            {
                data = all.Skip(page * pageSize).Take(pageSize),
                totalPages = (all.Count + pageSize - 1) / pageSize,
                totalElements = all.Count,
                hasNext = (page + 1) * pageSize < all.Count
            });
        }

        static bool Exists(string entityType, string id) => id != null && Entities.TryGetValue(id, out var entity) && entity.EntityType == entityType;

        /// <summary>Keys joined with commas (sent as "%2C").</summary>
        static string[] Split(string keys) => keys.Replace("%2C", ",").Split(',');

        static string Text(JsonNode value) => value == null ? null : value.GetValueKind() == JsonValueKind.String ? (string)value : value.ToJsonString();

        static double? Number(JsonNode value) => double.TryParse(Text(value), NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : null;

        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        static IResult NotFound(string what) => Error(404, "Requested item wasn't found: " + what);

        /// <summary>
        /// Errors carry only status and message, while ThingsBoard's error answers also include
        /// errorCode and timestamp.
        /// </summary>
        static IResult Error(int status, string message) => Results.Json(new { status, message }, statusCode: status);
    }
}

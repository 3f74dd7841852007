// Stand-in for a Presto coordinator (Config.json's "PrestoClient" entry, DataSource "host,port"), for PrestoUtility
// through the PrestoClient package: POST v1/statement runs the SQL on the database of Config.json's "DorisClient" entry
// (MariaDB here) and the client follows nextUri through the rows, page by page, in Presto's statement-result shape.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MySqlConnector;

namespace ServiceStandIns
{
    public static class Presto
    {
        const int PageRows = 10;

        class Query
        {
            public JsonArray Columns;
            public List<JsonArray> Rows = new List<JsonArray>();
            public JsonObject Error;
        }

        /// <summary>The port of the "PrestoClient" entry's DataSource.</summary>
        public static int Port(JsonNode config) => int.Parse(((string)Program.DatabaseEntry(config, "PrestoClient")["DataSource"]).Split(',')[1]);

        public static void Map(WebApplication app, int port, JsonNode config)
        {
            var routes = Program.OnPort(app, port);
            string connectionString = Program.DorisConnectionString(config);
            var queries = new ConcurrentDictionary<string, Query>();

            routes.MapPost("v1/statement", async (HttpRequest request) =>
            {
                string sql = await new StreamReader(request.Body).ReadToEndAsync();
                string id = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 5);
                // The whole query runs and all its rows are held before the POST is answered,
                // unlike Presto, which answers the POST at once with a queued query and runs it
                // while the client polls nextUri.
                queries[id] = await Run(connectionString, sql);
                return Results.Ok(Page(request, id, null, -1));
            });

            // Page 0 holds the columns and the first rows (or the error); each page names the next until the last.
            routes.MapGet("v1/statement/{id}/{page:int}", (HttpRequest request, string id, int page) =>
                queries.TryGetValue(id, out Query query) ? Results.Ok(Page(request, id, query, page)) : Results.NotFound());

            routes.MapDelete("v1/statement/{id}/{page:int}", (string id, int page) =>
                queries.TryRemove(id, out _) ? Results.NoContent() : Results.NotFound());
        }

        static async System.Threading.Tasks.Task<Query> Run(string connectionString, string sql)
        {
            var query = new Query();
            try
            {
                using var connection = new MySqlConnection(connectionString);
                await connection.OpenAsync();
                using var command = new MySqlCommand(sql, connection);
                using var reader = await command.ExecuteReaderAsync();
                query.Columns = new JsonArray(Enumerable.Range(0, reader.FieldCount).Select(i =>
                {
                    string type = PrestoType(reader.GetFieldType(i));
                    return (JsonNode)new JsonObject
                    {
                        ["name"] = reader.GetName(i),
                        ["type"] = type,
                        ["typeSignature"] = new JsonObject { ["rawType"] = type, ["arguments"] = new JsonArray() }
                    };
                }).ToArray());
                while (await reader.ReadAsync())
                    query.Rows.Add(new JsonArray(Enumerable.Range(0, reader.FieldCount).Select(i => Value(reader.GetValue(i))).ToArray()));
            }
            catch (MySqlException e)
            {
                // Every failure gets errorType USER_ERROR and the MySQL error number as errorCode,
                // where Presto sets its own error codes and types by cause; only MySqlException is
                // caught here.
                query.Error = new JsonObject
                {
                    ["message"] = e.Message,
                    ["sqlState"] = e.SqlState,
                    ["errorCode"] = e.Number,
                    ["errorName"] = e.ErrorCode.ToString(),
                    ["errorType"] = "USER_ERROR"
                };
            }
            return query;
        }

        /// <summary>One answer of the statement protocol; page -1 is the answer to the POST (queued, no data yet).</summary>
        static JsonObject Page(HttpRequest request, string id, Query query, int page)
        {
            string server = request.Scheme + "://" + request.Host;
            bool last = query != null && (query.Error != null || (page + 1) * PageRows >= query.Rows.Count);
            var result = new JsonObject
            {
                ["id"] = id,
                ["infoUri"] = server + "/ui/query.html?" + id,
                ["stats"] = new JsonObject
                {
                    ["state"] = query == null ? "QUEUED" : query.Error != null ? "FAILED" : last ? "FINISHED" : "RUNNING",
                    ["scheduled"] = query != null,
                    ["processedRows"] = query == null ? 0 : Math.Min((page + 1) * PageRows, query.Rows.Count)
                }
            };
            if (!last)
                result["nextUri"] = server + "/v1/statement/" + id + "/" + (page + 1);
            if (query?.Error != null)
                result["error"] = query.Error.DeepClone();
            else if (query != null)
            {
                result["columns"] = query.Columns.DeepClone();
                var rows = query.Rows.Skip(page * PageRows).Take(PageRows).Select(r => r.DeepClone()).ToArray();
                if (rows.Length > 0)
                    result["data"] = new JsonArray(rows);
            }
            return result;
        }

        /// <summary>
        /// decimal is named without the precision and scale that Presto always gives it, and every
        /// typeSignature has empty arguments.
        /// </summary>
        static string PrestoType(Type type) =>
            type == typeof(long) || type == typeof(ulong) ? "bigint"
            : type == typeof(int) || type == typeof(uint) ? "integer"
            : type == typeof(short) || type == typeof(ushort) ? "smallint"
            : type == typeof(sbyte) || type == typeof(byte) ? "tinyint"
            : type == typeof(bool) ? "boolean"
            : type == typeof(double) ? "double"
            : type == typeof(float) ? "real"
            : type == typeof(decimal) ? "decimal"
            : type == typeof(DateTime) ? "timestamp"
            : type == typeof(DateOnly) ? "date"
            : type == typeof(TimeSpan) ? "time"
            : type == typeof(byte[]) ? "varbinary"
            : "varchar";

        static JsonNode Value(object value) =>
            value is DBNull ? null
            : value is DateTime time ? time.ToString("yyyy-MM-dd HH:mm:ss.fff")
            : value is DateOnly date ? date.ToString("yyyy-MM-dd")
            : value is TimeSpan span ? span.ToString(@"hh\:mm\:ss\.fff")
            : JsonSerializer.SerializeToNode(value);
    }
}

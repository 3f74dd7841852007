// Stand-in for the Cube query service (Config.json ProjectConfiguration Id 11): the load route that 005 CubeUtility
// posts to ({URL}API/v1/load), for ProductionUser.GetDeviceList and Device.GetHealthCheckList in 003 and for
// CubeUtility.GetData. Each query becomes SQL on the analytics database of Config.json's DorisClient entry, values as
// parameters: a cube is a table, <cube>.Count is COUNT(*), every other member a column of that table.
// The cubes' tables ship as 005_FensaTixUtility/src/Cubes.sql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MySqlConnector;

namespace ServiceStandIns
{
    public static class Cube
    {
        /// <summary>Formats of the time-dimension granularities: the start of the period, as Cube writes times.</summary>
        static readonly Dictionary<string, string> Granularities = new Dictionary<string, string>
        {
            ["second"] = "%Y-%m-%dT%H:%i:%s.000", ["minute"] = "%Y-%m-%dT%H:%i:00.000", ["hour"] = "%Y-%m-%dT%H:00:00.000",
            ["day"] = "%Y-%m-%dT00:00:00.000", ["month"] = "%Y-%m-01T00:00:00.000", ["year"] = "%Y-01-01T00:00:00.000",
        };

        public static void Map(WebApplication app, int port, JsonNode config)
        {
            string connectionString = Program.DorisConnectionString(config);

            // The caller's bearer token is not checked: the code sends a placeholder.
            Program.OnPort(app, port).MapPost("API/v1/load", async (HttpRequest request) =>
            {
                var body = await JsonNode.ParseAsync(request.Body);
                JsonObject answer;
                try
                {
                    using (var connection = new MySqlConnection(connectionString))
                    {
                        connection.Open();
                        var data = Load(connection, body["query"].AsObject());
                        // A "multi" answer here carries only the rows of each result, whereas
                        // Cube's results also hold the query and its annotation.
                        answer = (string)body["queryType"] == "multi"
                            ? new JsonObject { ["results"] = new JsonArray(new JsonObject { ["data"] = data }) }
                            : new JsonObject { ["data"] = data };
                    }
                }
                catch (Exception e)
                {
                    // The callers read an error from the answer's body.
                    answer = new JsonObject { ["error"] = e.Message };
                }
                return Results.Json(answer);
            });
        }

        /// <summary>The rows of one query: one per group of its dimensions (and time granularities), its measures counted.</summary>
        static JsonArray Load(MySqlConnection connection, JsonObject query)
        {
            var command = connection.CreateCommand();
            string cube = null;
            var columns = new HashSet<string>();
            string Parameter(object value)
            {
                string name = "@p" + command.Parameters.Count;
                command.Parameters.AddWithValue(name, value);
                return name;
            }
            // The SQL of a member; every member names the cube of the first one, whose columns come from the database.
            string Member(string member)
            {
                if (cube == null)
                {
                    cube = member.Split('.')[0];
                    using (var lookup = new MySqlCommand("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @cube", connection))
                    {
                        lookup.Parameters.AddWithValue("@cube", cube);
                        using (var reader = lookup.ExecuteReader()) while (reader.Read()) columns.Add(reader.GetString(0));
                    }
                    if (columns.Count == 0) throw new Exception("Unknown cube: " + cube);
                }
                string name = member.StartsWith(cube + ".") ? member.Substring(cube.Length + 1) : null;
                if (name == "Count") return "COUNT(*)";
                if (name != null && columns.Contains(name)) return "`" + name + "`";
                throw new Exception("Unknown member: " + member);
            }

            var groups = new List<string>();
            var where = new List<string>();
            foreach (string member in Strings(query["dimensions"])) groups.Add(Member(member) + " AS `" + member + "`");
            foreach (var time in query["timeDimensions"]?.AsArray() ?? new JsonArray())
            {
                string member = (string)time["dimension"], column = Member(member), granularity = (string)time["granularity"];
                if (granularity != null)
                {
                    // The week and quarter granularities, which Cube accepts, are missing from
                    // this table and fail here as unknown.
                    if (!Granularities.ContainsKey(granularity)) throw new Exception("Unknown granularity: " + granularity);
                    groups.Add($"DATE_FORMAT({column}, '{Granularities[granularity]}') AS `{member}.{granularity}`");
                }
                var range = time["dateRange"]?.AsArray();
                if (range != null) where.Add($"{column} BETWEEN {Parameter(Date((string)range[0], false))} AND {Parameter(Date((string)range[1], true))}");
            }
            // Only <cube>.Count measures are accepted, each as COUNT(*). Cube itself takes any
            // measure its data model defines, such as sums or averages.
            var measures = Strings(query["measures"]).Select(m => m.EndsWith(".Count") ? Member(m) + " AS `" + m + "`" : throw new Exception("Unknown measure: " + m)).ToList();
            // Any segment fails here, unlike Cube, which applies the segments defined in its data
            // model.
            foreach (string segment in Strings(query["segments"])) throw new Exception("Unknown segment: " + segment);
            foreach (var filter in query["filters"]?.AsArray() ?? new JsonArray()) where.Add(Filter(filter, Member, Parameter));
            var order = query["order"] switch
            {
                JsonArray pairs => pairs.Select(p => ((string)p[0], (string)p[1])).ToList(),
                JsonObject members => members.Select(p => (p.Key, (string)p.Value)).ToList(),
                _ => new List<(string, string)>(),
            };
            if (cube == null) throw new Exception("A query needs at least one measure or dimension");

            string sql = "SELECT " + string.Join(", ", groups.Concat(measures)) + " FROM `" + cube + "`";
            if (where.Count > 0) sql += " WHERE " + string.Join(" AND ", where);
            if (groups.Count > 0) sql += " GROUP BY " + string.Join(", ", Enumerable.Range(1, groups.Count));
            if (order.Count > 0) sql += " ORDER BY " + string.Join(", ", order.Select(o => Member(o.Item1) + (o.Item2 == "desc" ? " DESC" : " ASC")));
            // With no limit given, this returns every row, while Cube applies a default limit of
            // 10,000 rows.
            sql += $" LIMIT {Parameter(query["limit"]?.GetValue<long>() ?? long.MaxValue)} OFFSET {Parameter(query["offset"]?.GetValue<long>() ?? 0)}";
            command.CommandText = sql;

            var rows = new JsonArray();
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var row = new JsonObject();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        row[reader.GetName(i)] = value is DateTime date ? date.ToString("yyyy-MM-ddTHH:mm:ss.fff") : JsonSerializer.SerializeToNode(value);
                    }
                    rows.Add(row);
                }
            return rows;
        }

        /// <summary>
        /// The condition of one filter: a member's (each value of it ORed; the negations also hold for NULL), or "and"/"or"
        /// of filters.
        /// </summary>
        static string Filter(JsonNode filter, Func<string, string> member, Func<object, string> parameter)
        {
            foreach (string logic in new[] { "and", "or" })
                if (filter[logic] != null)
                    return "(" + string.Join($" {logic} ", filter[logic].AsArray().Select(f => Filter(f, member, parameter)).DefaultIfEmpty("TRUE")) + ")";
            string column = member((string)filter["member"]);
            var values = Strings(filter["values"]).ToList();
            string Any(string condition) => "(" + string.Join(" OR ", values.Select(v => string.Format(condition, column, parameter(v))).DefaultIfEmpty("FALSE")) + ")";
            string DateValue(int index, bool end) => parameter(Date(values[index], end));
            switch ((string)filter["operator"])
            {
                case "equals": return Any("{0} = {1}");
                case "notEquals": return $"(NOT {Any("{0} = {1}")} OR {column} IS NULL)";
                case "contains": return Any("{0} LIKE CONCAT('%', {1}, '%')");
                case "notContains": return $"(NOT {Any("{0} LIKE CONCAT('%', {1}, '%')")} OR {column} IS NULL)";
                case "startsWith": return Any("{0} LIKE CONCAT({1}, '%')");
                case "endsWith": return Any("{0} LIKE CONCAT('%', {1})");
                case "gt": return Any("{0} > {1}");
                case "gte": return Any("{0} >= {1}");
                case "lt": return Any("{0} < {1}");
                case "lte": return Any("{0} <= {1}");
                case "set": return column + " IS NOT NULL";
                case "notSet": return column + " IS NULL";
                case "beforeDate": return $"{column} < {DateValue(0, false)}";
                case "afterDate": return $"{column} > {DateValue(0, false)}";
                case "inDateRange": return $"{column} BETWEEN {DateValue(0, false)} AND {DateValue(1, true)}";
                default: throw new Exception("Unknown filter operator: " + (string)filter["operator"]);
            }
        }

        /// <summary>A date as the callers write it (ISO, or CubeUtility's "MM/dd/yyyy h:mm:ss tt"), in UTC; a range's end given as a day is that day's end.</summary>
        static DateTime Date(string text, bool end)
        {
            var date = DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
            return end && text.Trim().Length <= 10 ? date.AddDays(1).AddTicks(-10) : date;
        }

        static IEnumerable<string> Strings(JsonNode node) => (node?.AsArray() ?? new JsonArray()).Select(n => (string)n);
    }
}

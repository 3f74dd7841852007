// Stand-in for Airflow's REST API (v1), for AirflowUtility in 005 (SetActiveAirflowDag, DeleteAirflowDag,
// TriggerExistingDagRun), on the port given as the program's third argument; the "AirflowDetails" SystemSettings
// row points the code at it. Like Airflow, it knows a DAG when <dags folder><dag>.py exists; the dags folder is
// Airflow's own setting AIRFLOW__CORE__DAGS_FOLDER (the folder AirflowUploadFile copies into over SCP). It keeps
// each DAG's paused flag (paused when first seen, as Airflow does by default) and its runs, in memory; deleting a
// DAG forgets both (its file is the caller's to remove). The token is not checked.
// Routes: the three the code calls, and Airflow's GET of a DAG and of its runs to read back what it holds.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace ServiceStandIns
{
    public static class Airflow
    {
        class Dag
        {
            public bool IsPaused = true;
            public List<JsonObject> Runs = new List<JsonObject>();
        }

        static readonly ConcurrentDictionary<string, Dag> Dags = new ConcurrentDictionary<string, Dag>();

        public static void Map(WebApplication app, int port)
        {
            var routes = Program.OnPort(app, port);
            string folder = Environment.GetEnvironmentVariable("AIRFLOW__CORE__DAGS_FOLDER") ?? "";

            // A DAG whose file is gone is forgotten; one whose file is there is known, paused if new.
            Dag Find(string dagId)
            {
                if (File.Exists(Path.Combine(folder, dagId + ".py"))) return Dags.GetOrAdd(dagId, _ => new Dag());
                Dags.TryRemove(dagId, out _);
                return null;
            }
            IResult NotFound(string dagId) =>
                Results.Json(new { title = "DAG not found", status = 404, detail = "The DAG with dag_id: `" + dagId + "` was not found" }, statusCode: 404);
            JsonObject Shape(string dagId, Dag dag) => new JsonObject
            {
                ["dag_id"] = dagId,
                ["is_paused"] = dag.IsPaused,
                ["is_active"] = true,
                ["fileloc"] = Path.Combine(folder, dagId + ".py"),
            };

            routes.MapGet("api/v1/dags/{dagId}", (string dagId) =>
            {
                var dag = Find(dagId);
                return dag == null ? NotFound(dagId) : Results.Json(Shape(dagId, dag));
            });

            routes.MapMethods("api/v1/dags/{dagId}", new[] { "PATCH" }, async (string dagId, HttpRequest request) =>
            {
                var dag = Find(dagId);
                if (dag == null) return NotFound(dagId);
                var body = await JsonNode.ParseAsync(request.Body);
                string mask = request.Query["update_mask"];
                if (mask != "is_paused" || body?["is_paused"] == null)
                    return Results.Json(new { title = "Bad request", status = 400, detail = "is_paused is the only field that can be updated" }, statusCode: 400);
                lock (dag) dag.IsPaused = body["is_paused"].GetValue<bool>();
                return Results.Json(Shape(dagId, dag));
            });

            routes.MapDelete("api/v1/dags/{dagId}", (string dagId) =>
            {
                if (Find(dagId) == null) return NotFound(dagId);
                Dags.TryRemove(dagId, out _);
                return Results.NoContent();
            });

            routes.MapPost("api/v1/dags/{dagId}/dagRuns", async (string dagId, HttpRequest request) =>
            {
                var dag = Find(dagId);
                if (dag == null) return NotFound(dagId);
                var body = await JsonNode.ParseAsync(request.Body);
                var now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.ffffff+00:00");
                var run = new JsonObject
                {
                    ["dag_id"] = dagId,
                    ["dag_run_id"] = "manual__" + now,
                    ["logical_date"] = now,
                    ["run_type"] = "manual",
                    ["state"] = "queued",
                    ["conf"] = body?["conf"]?.DeepClone() ?? new JsonObject(),
                };
                lock (dag) dag.Runs.Add(run);
                return Results.Json(run);
            });

            routes.MapGet("api/v1/dags/{dagId}/dagRuns", (string dagId) =>
            {
                var dag = Find(dagId);
                if (dag == null) return NotFound(dagId);
                var runs = new JsonArray();
                lock (dag) foreach (var run in dag.Runs) runs.Add(run.DeepClone());
                return Results.Json(new JsonObject { ["dag_runs"] = runs, ["total_entries"] = runs.Count });
            });
        }
    }
}

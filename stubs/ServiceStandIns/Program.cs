// Stand-ins for the HTTP services and the Pulsar broker that this library calls and this machine cannot have
// (see the README, "Stand-ins"): one ASP.NET Core program, one file per service.
// This file: reads the Config.json given as the first argument, listens on 127.0.0.1 on the port of each service
// found there, and hands each port's requests to that service's file. Prints "listening" when every port is up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MySqlConnector;

namespace ServiceStandIns
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: ServiceStandIns <Config.json> <Novu port> <Airflow port>");
                Environment.Exit(2);
            }
            var config = JsonNode.Parse(File.ReadAllText(args[0]));
            int odooGatewayPort = PortOf(ProjectUrl(config, 3)), thingsBoardPort = PortOf(ProjectUrl(config, 9)), cubePort = PortOf(ProjectUrl(config, 11));
            int keycloakPort = PortOf((string)config["KeyCloakInfo"]["KeycloakUrl"]), prestoPort = Presto.Port(config), pulsarHttpPort = Pulsar.HttpPort(config);
            // Services the code finds through SystemSettings rows (Novu, Airflow): their ports are the program's arguments.
            int novuPort = int.Parse(args[1]), airflowPort = int.Parse(args[2]);
            var ports = new List<int> { odooGatewayPort, thingsBoardPort, cubePort, keycloakPort, prestoPort, pulsarHttpPort, novuPort, airflowPort };

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            // Callers read the answers with the exact key case they were written in.
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            builder.WebHost.ConfigureKestrel(k => { foreach (int port in ports) k.Listen(IPAddress.Loopback, port); });

            var app = builder.Build();
            OdooGateway.Map(app, odooGatewayPort);
            Keycloak.Map(app, keycloakPort, config["KeyCloakInfo"]);
            Novu.Map(app, novuPort);
            Presto.Map(app, prestoPort, config);
            Airflow.Map(app, airflowPort);
            Cube.Map(app, cubePort, config);
            ThingsBoard.Map(app, thingsBoardPort);
            Pulsar.Map(app, config);

            app.Start();
            Console.WriteLine("listening on 127.0.0.1:" + string.Join(",", ports));
            app.WaitForShutdown();
        }

        /// <summary>The URL of the ProjectConfiguration entry with this Id.</summary>
        public static string ProjectUrl(JsonNode config, int id) =>
            config["ProjectConfiguration"].AsArray().First(p => (int)p["Id"] == id)["URL"].GetValue<string>();

        /// <summary>The DatabaseConnectionString entry of this Name.</summary>
        public static JsonNode DatabaseEntry(JsonNode config, string name) =>
            config["DatabaseConnectionString"].AsArray().First(d => (string)d["Name"] == name);

        /// <summary>The analytics database of the DorisClient entry ("host,port"), where Cube and Presto run their SQL.</summary>
        public static string DorisConnectionString(JsonNode config)
        {
            var entry = DatabaseEntry(config, "DorisClient");
            string[] hostPort = ((string)entry["DataSource"]).Split(',');
            return new MySqlConnectionStringBuilder
            {
                Server = hostPort[0], Port = uint.Parse(hostPort[1]), UserID = (string)entry["UserID"],
                Password = (string)entry["Password"], Database = (string)entry["InitialCatalog"],
            }.ConnectionString;
        }

        public static int PortOf(string url) => new Uri(url).Port;

        /// <summary>The requests of one service: those that arrive on its port.</summary>
        public static RouteGroupBuilder OnPort(WebApplication app, int port) => app.MapGroup("").RequireHost("*:" + port);
    }
}

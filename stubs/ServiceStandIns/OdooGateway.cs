// Stand-in for the Odoo gateway (Config.json ProjectConfiguration Id 3), for OdooUtility's callers in 003: Device
// (variants by manufacturing order, refurbished-part guard, baby test log, stock-in), MeshHub/Mini3D stock updates,
// ManufacturingOrder.GetDetails and the component parts' variant lists, plus OdooUtility's other reads.
// It holds the ERP's catalogue, read at start from OdooCatalogue.json beside the program (component types with their
// variants; products by product code with their variants, product type and bill of materials; manufacturing orders
// naming a product), and in memory the serial records the callers write. Keys keep the case they are written in
// (callers read some answers through dynamic: ID, ProductType, ...). Every answer is 200 with a body; an unknown key
// gets an empty list or an envelope whose Status is 404, as the callers treat not found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace ServiceStandIns
{
    public static class OdooGateway
    {
        static JsonNode catalogue;
        /// <summary>One record per serial: the last entry posted for it, with the ready stock flag set since.</summary>
        static readonly Dictionary<string, JsonObject> serialRecords = new Dictionary<string, JsonObject>();
        static readonly object gate = new object();

        public static void Map(WebApplication app, int port)
        {
            catalogue = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "OdooCatalogue.json")));
            var routes = Program.OnPort(app, port);

            // Component variants by component type number or by component name.
            routes.MapGet("api/Odoo/GetComponentVariants", (HttpRequest r) =>
            {
                var types = catalogue["ComponentTypes"].AsArray().Where(t =>
                    r.Query["componentType"].ToString() == t["ComponentType"].ToString() || r.Query["component"].ToString() == (string)t["Name"]);
                return Json(new JsonArray(types.SelectMany(t => t["Variants"].AsArray()).Select(v => v.DeepClone()).ToArray()));
            });

            // The variants of the order's product, each carrying the product's type.
            routes.MapGet("api/Odoo/GetProductVariantByManufacturingOrder", (HttpRequest r) =>
            {
                var product = ProductOf(Order(r.Query["manufacturing_order"]));
                var variants = new JsonArray();
                foreach (var v in product?["Variants"].AsArray() ?? new JsonArray())
                {
                    var variant = v.DeepClone().AsObject();
                    variant["ProductType"] = product["ProductType"].DeepClone();
                    variants.Add(variant);
                }
                return Json(variants);
            });

            routes.MapGet("api/odoo/GetManufacturingOrderDetails", (HttpRequest r) =>
            {
                var order = Order(r.Query["ManufacturingOrder"]);
                if (order == null) return Envelope(null, "Manufacturing order not found");
                var product = ProductOf(order);
                return Envelope(new JsonArray(new JsonObject
                {
                    ["ManufacturingCode"] = (string)order["ProductCode"],
                    ["DisplayName"] = product["DisplayName"].DeepClone(),
                    ["QtyToProduce"] = order["QtyToProduce"].DeepClone(),
                    ["ExpectedDate"] = order["ExpectedDate"].DeepClone(),
                    ["BomList"] = product["BomList"].DeepClone()
                }));
            });

            routes.MapGet("api/odoo/GetBomListByProductCode", (HttpRequest r) =>
                Envelope(Product(r.Query["productCode"])?["BomList"].DeepClone(), "Product not found"));

            routes.MapGet("api/odoo/ProductWithManufacturingCode", (HttpRequest r) =>
                Envelope(Product(r.Query["productCode"])?.DeepClone(), "Product not found"));

            // Inserts each posted entry, or replaces the record of a serial already known.
            routes.MapPost("api/odooactionlog/InsertOrUpdateDeviceSerial", async (HttpRequest r) =>
            {
                var entries = await Body(r);
                int inserted = 0;
                lock (gate)
                {
                    foreach (var entry in entries)
                    {
                        string serial = (string)entry["Serial"];
                        if (!serialRecords.ContainsKey(serial)) inserted++;
                        serialRecords[serial] = entry.DeepClone().AsObject();
                    }
                }
                return Envelope(entries, null, inserted + " inserted, " + (entries.Count - inserted) + " updated");
            });

            routes.MapGet("api/odooactionlog/updateReadyStockByCompanySerial", (HttpRequest r) =>
            {
                lock (gate)
                {
                    if (!serialRecords.TryGetValue(r.Query["companySerial"].ToString(), out var record)) return Envelope(null, "Serial not found");
                    if (!bool.TryParse(r.Query["readyStock"], out bool readyStock)) return Envelope(null, "readyStock is not true or false", status: 400);
                    record["ReadyStock"] = readyStock;
                    return Envelope(record.DeepClone());
                }
            });

            // The records of the posted serials whose ready stock flag is IsReadyStock (any flag when it is empty).
            routes.MapPost("api/OdooActionLog/CheckDeviceReadyStock2", async (HttpRequest r) =>
            {
                string wanted = r.Query["IsReadyStock"];
                return Json(new JsonArray(Records(await Body(r)).Where(x =>
                    string.IsNullOrEmpty(wanted) || string.Equals(wanted, x["ReadyStock"]?.ToString(), StringComparison.OrdinalIgnoreCase)).ToArray()));
            });

            routes.MapPost("api/odooactionlog/CheckCurrentLocationBySerial", async (HttpRequest r) =>
                Json(new JsonArray(Records(await Body(r)).Select(x => (JsonNode)new JsonObject
                {
                    ["Serial"] = x["Serial"].DeepClone(),
                    ["Warehouse"] = x["Warehouse"]?.DeepClone()
                }).ToArray())));

            routes.MapGet("api/OdooActionLog/getDeviceSerialDetails", (HttpRequest r) =>
                Envelope(Records(new JsonArray(r.Query["DeviceSerial"].ToString())).FirstOrDefault(), "Serial not found"));

            // Nothing in this code tells which events are returns, so the serial's latest entry is given, whatever its event.
            routes.MapGet("api/odooactionlog/GetLatestReturnLog", (HttpRequest r) =>
                Envelope(Records(new JsonArray(r.Query["serial"].ToString())).FirstOrDefault(), "Serial not found"));
        }

        static JsonNode Order(string name) =>
            catalogue["ManufacturingOrders"].AsArray().FirstOrDefault(o => (string)o["ManufacturingOrder"] == name);

        static JsonNode ProductOf(JsonNode order) => order == null ? null : Product((string)order["ProductCode"]);

        static JsonNode Product(string code) =>
            catalogue["Products"].AsArray().FirstOrDefault(p => (string)p["ProductCode"] == code);

        static async Task<JsonArray> Body(HttpRequest r) => JsonNode.Parse(await new StreamReader(r.Body).ReadToEndAsync()).AsArray();

        /// <summary>Copies of the records of these serials, in the order asked; unknown serials are left out.</summary>
        static List<JsonNode> Records(JsonArray serials)
        {
            lock (gate)
                return serials.Select(s => serialRecords.GetValueOrDefault((string)s)).Where(x => x != null).Select(x => x.DeepClone()).ToList();
        }

        static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");

        /// <summary>The gateway's envelope: Status 200 with the data, or notFound (Status 404) when there is none.</summary>
        static IResult Envelope(JsonNode data, string notFound = null, string message = "OK", int status = 404) =>
            Json(data == null
                ? new JsonObject { ["Status"] = status, ["Message"] = notFound, ["Error"] = notFound, ["Data"] = null }
                : new JsonObject { ["Status"] = 200, ["Message"] = message, ["Error"] = null, ["Data"] = data });
    }
}

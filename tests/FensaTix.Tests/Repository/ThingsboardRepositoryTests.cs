/*
 * Walks ThingsboardRepository through assets, relations, attributes, telemetry and rule chains,
 * cross-checking some results through ThingsboardUtility.APIController directly. Every name
 * carries a random GUID tag, so runs do not find each other's entities. WriteTelemetry posts to
 * the timeseries route under project URL 9, the same base the repository is checked against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// ThingsboardRepository against the ThingsBoard stand-in (stubs/ServiceStandIns, Config.json Id 9). Each test makes
    /// assets and rule chains of its own names.
    /// </summary>
    public class ThingsboardRepositoryTests
    {
        public ThingsboardRepositoryTests() => TestEnvironment.UseShippedConfig();

        /// <summary>Writes telemetry the way a device does (ThingsBoard's timeseries route).</summary>
        internal static void WriteTelemetry(string assetId, object values) =>
            ThingsboardUtility.APIController.ExecutePostRequest(TORTELIOUtility.GetProjectURL(9) + "api/plugins/telemetry/ASSET/" + assetId + "/timeseries/ANY", values);

        /// <summary>
        /// Steps run in order on shared assets: the relation, attribute and telemetry checks need
        /// the area created first, and the final delete needs the relation.
        /// </summary>
        [Fact]
        public void ThingsboardRepository_KeepsAssetsRelationsAttributesTimeseriesAndRuleChains()
        {
            var tb = new ThingsboardRepository();
            var tag = Guid.NewGuid().ToString("N");
            var site = tb.CreateAsset("Site", "site-" + tag);
            var area = tb.CreateAsset("Area", "area-" + tag);
            // The rename returns the updated asset, and a lookup by the new name confirms it
            // directly.
            Assert.Equal("level-1-" + tag, tb.UpdateAssetName(area.id.id, "Area", "level-1-" + tag).name);
            Assert.Equal("level-1-" + tag, JObject.Parse(ThingsboardUtility.APIController.GetAssetByName("level-1-" + tag).Content)["name"]);

            tb.SaveRelation(site.id.id, "ASSET", area.id.id, "ASSET", "Contains");
            Assert.Equal(area.id.id, tb.GetChildEntities(site.id.id, "ASSET").Single().to.id);
            // GetParentEntities returns raw JSON, filtered to ASSET parents, so it is deserialized
            // before it is read.
            Assert.Equal(site.id.id, JsonConvert.DeserializeObject<List<TbEntityRelation>>(tb.GetParentEntities(area.id.id, new[] { "ASSET" })).Single().from.id);

            tb.CreateOrUpdateAttributes("ASSET", area.id.id, new { AreaId = 7, Floor = "B1" });
            Assert.Equal("B1", tb.GetAttributes("ASSET", area.id.id).GetValue<string>("Floor"));
            // Asked for named keys, GetAttributes returns raw JSON, an array of key and value
            // entries.
            Assert.Equal(7, JArray.Parse(tb.GetAttributes("ASSET", area.id.id, new[] { "AreaId" })).Single()["value"]);

            WriteTelemetry(area.id.id, new { ts = 1714989600000, values = new { FC05 = 3, FC06 = 1 } });
            WriteTelemetry(area.id.id, new { ts = 1714989660000, values = new { FC05 = 4 } });
            // The key list is the union of both writes; it is sorted because its order is not
            // asserted.
            Assert.Equal(new[] { "FC05", "FC06" }, JArray.Parse(tb.GetTimeseriesKeys("ASSET", area.id.id)).Select(k => (string)k).OrderBy(k => k));
            var latest = JObject.Parse(tb.GetTimeseries("ASSET", area.id.id, "FC05"));
            // Only the latest FC05 point comes back, from the second write with value 4.
            Assert.Equal((4, 1714989660000), (ThingsboardUtility.GetTimeseriesValue<int>(latest, "FC05"), ThingsboardUtility.GetTimeseriesTimestamp(latest, "FC05")));
            // Only the requested key is in the result, so FC06 is absent.
            Assert.False(ThingsboardUtility.HasTimeseriesKey(latest, "FC06"));

            // A chain whose name holds the other's, made first, so the text search gives it first.
            tb.CreateRuleChain("chain-" + tag + " copy");
            // The text search matches both chains, but GetRuleChainIdByName returns the exact
            // name.
            var chain = tb.CreateRuleChain("chain-" + tag);
            tb.UpdateRuleChain(new { ruleChainId = chain.id, firstNodeIndex = 0, nodes = new[] { new { type = "log", name = "Log " + tag } }, connections = new object[0] });
            Assert.Equal("Log " + tag, tb.GetRuleChainMetadata(chain.id.id).nodes.Single().name);
            Assert.Equal(chain.id.id, tb.GetRuleChainIdByName("chain-" + tag));
            Assert.Equal(HttpStatusCode.OK, tb.DeleteRuleChain(chain.id.id).StatusCode);
            // Only the copy is left: no rule chain of exactly that name, no first entry.
            Assert.Throws<ArgumentOutOfRangeException>(() => tb.GetRuleChainIdByName("chain-" + tag));

            // Deleting the area also removes its relation to the site, and its name no longer
            // resolves.
            tb.DeleteAsset(area.id.id);
            Assert.Empty(tb.GetChildEntities(site.id.id, "ASSET"));
            Assert.Equal(HttpStatusCode.NotFound, ThingsboardUtility.APIController.GetAssetByName("level-1-" + tag).StatusCode);
        }
    }
}

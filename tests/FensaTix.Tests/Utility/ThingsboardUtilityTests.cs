/*
 * Checks that ThingsboardUtility can add and remove relations and can find devices by type, using
 * a live service configured from the shipped config. The test creates entities whose names and
 * types carry a fresh tag and links them under a site asset. After each delete step it re-reads
 * the site's direct children to confirm the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using FensaTix.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static FensaTix.Utility.ThingsboardUtility;

namespace FensaTix.Tests.Utility
{
    /// <summary>
    /// ThingsboardUtility's own calls against the ThingsBoard stand-in (stubs/ServiceStandIns, Config.json Id 9).
    /// </summary>
    public class ThingsboardUtilityTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the shipped config is loaded before each
        /// one.
        /// </summary>
        public ThingsboardUtilityTests() => TestEnvironment.UseShippedConfig();

        static JObject Create(string route, object body) => JObject.Parse(APIController.ExecutePostRequest(route, body).Content);

        /// <summary>
        /// Lists the ids of assets and devices one level below the site, following relations that
        /// start from it.
        /// </summary>
        static IEnumerable<string> Children(string siteId) =>
            JsonConvert.DeserializeObject<List<TbEntityRelation>>(APIController.ExecutePostRequest(API.FindRelatedEntities(),
                RequestBodyConstructor.ConstructEntityRelationsQueryObject(siteId, "ASSET", "FROM", 1, false, new[] { "ASSET", "DEVICE" })).Content).Select(r => r.to.id);

        [Fact]
        public void Relations_AreDeletedOneByOneAndAllOfAnEntity_AndDevicesAreFoundByType()
        {
            // The 32-hex-digit tag keeps names and device types unique, so entities left by
            // earlier runs cannot match.
            var tag = Guid.NewGuid().ToString("N");
            var site = (string)Create(API.CreateAsset(), RequestBodyConstructor.ConstructAssetBody("Site", "site-" + tag))["id"]["id"];
            var area = (string)Create(API.CreateAsset(), RequestBodyConstructor.ConstructAssetBody("Area", "area-" + tag))["id"]["id"];
            var camera = (string)JObject.Parse(APIController.CreateDeviceAPI(new { name = "camera-" + tag, type = "Camera-" + tag }).Content)["id"]["id"];
            // The sensor gets a different type, so the type lookup at the end must leave it out.
            APIController.CreateDeviceAPI(new { name = "sensor-" + tag, type = "Sensor-" + tag });

            var toArea = RequestBodyConstructor.ConstructEntityRelationObject(site, "ASSET", area, "ASSET", "Contains");
            APIController.AddRelation(toArea);
            APIController.AddRelation(RequestBodyConstructor.ConstructEntityRelationObject(site, "ASSET", camera, "DEVICE", "Contains"));
            // Both sides are sorted, so the order in which relations come back does not matter.
            Assert.Equal(new[] { area, camera }.OrderBy(id => id), Children(site).OrderBy(id => id));

            // The same relation object is reused, so exactly the area link is removed.
            Assert.Equal(HttpStatusCode.OK, APIController.DeleteRelation(toArea).StatusCode);
            Assert.Equal(new[] { camera }, Children(site));

            // Clears the remaining camera link.
            Assert.Equal(HttpStatusCode.OK, APIController.DeleteAllRelation(site, "ASSET").StatusCode);
            Assert.Empty(Children(site));

            // Asks for page 0 with up to 10 results.
            var found = JObject.Parse(APIController.ExecutePostRequest(API.FindEntities(),
                RequestBodyConstructor.ConstructFilterBody(RequestBodyConstructor.ConstructDeviceTypeEntityFilter("Camera-" + tag), 0, 10)).Content);
            Assert.Equal(new[] { camera }, found["data"].Select(entity => (string)entity["entityId"]["id"]));
        }
    }
}

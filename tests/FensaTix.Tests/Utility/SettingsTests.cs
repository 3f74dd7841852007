using System;
using System.Linq;
using FensaTix.FFCEnum;
using FensaTix.Models;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using LoggingManagers.Helper;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FensaTix.Tests.Utility
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestEnvironment.UseShippedConfig();
        }

        static string ShippedURL(int id)
        {
            var config = JObject.Parse(System.IO.File.ReadAllText("RetailCamModulesConfig/Config.json"));
            return (string)config["ProjectConfiguration"].First(p => (int)p["Id"] == id)["URL"];
        }

        [Fact]
        public void MongoDBUtility_ConnectsToTheUrlOfProjectConfigurationId10()
        {
            var database = MongoDBUtility.GetDatabase("dbo");
            Assert.Equal("dbo", database.DatabaseNamespace.DatabaseName);
            Assert.Equal(new MongoUrl(ShippedURL(10)).Server, database.Client.Settings.Server);
            Assert.Equal(ShippedURL(11), TORTELIOUtility.GetProjectURL(ProjectURL.CubeJs));
            Assert.Equal(ShippedURL(9), TORTELIOUtility.GetProjectURL(9));
        }

        [Fact]
        public void ConfigSections_AreReadByTheirCallers_AndAMissingOneFailsAsTheCallerHandlesIt()
        {
            Assert.Equal("http://127.0.0.1:8180/admin/realms/fensatix/users", KeyCloakUtility.ConstructKeyCloakUrl("users"));
            Assert.True(TORTELIOUtility.TORTELIOServerGUID.IsCentralServer());
            Assert.False(Guid.NewGuid().ToString().IsCentralServer());

            TestEnvironment.WithConfig("{ \"ProjectConfiguration\": [ { \"Id\": 16, \"URL\": \"http://127.0.0.1:1/\" } ] }", () =>
            {
                Assert.Equal("admin/realms//users", KeyCloakUtility.ConstructKeyCloakUrl("users"));
                Assert.Throws<InvalidOperationException>(() => OdooUtility.CallWebApi("api/Odoo/GetComponentVariants"));
            });
        }

        [Fact]
        public void AnAccessTokenSurvivesTheHexForm()
        {
            var aToken = TORTELIOUtility.EncryptHexAccessToken(new AccessToken { UserID = 4321 });
            Assert.Matches("^[0-9A-F]+$", aToken);
            Assert.Equal(4321, UserAccessUtility.GetUserId(aToken));
        }

        [Fact]
        public void LoggingModule_StoresEachEntryInTheDboCollectionOfItsKind()
        {
            var serial = "S" + Guid.NewGuid().ToString("N");
            TORTELIOUtility.LoggingModule.CreateLog(new DeviceActivityLog { CompanySerial = serial, Action = LoggingManagers.Helper.Action.StockIn });
            TORTELIOUtility.LoggingModule.CreateLog(new ComponentActivityLog { ComponentSerial = serial, ComponentType = "BodyCase" });
            TORTELIOUtility.LoggingModule.CreateLog(new DeviceProductionLog { CompanySerial = serial, Grade = "A" });

            var dbo = MongoDBUtility.GetDatabase("dbo");
            BsonDocument Find(string collection, string field) =>
                dbo.GetCollection<BsonDocument>(collection).Find(Builders<BsonDocument>.Filter.Eq(field, serial)).Single();
            var activity = Find("deviceactivitylog", "CompanySerial");
            Assert.Equal((int)LoggingManagers.Helper.Action.StockIn, activity["Action"].AsInt32);
            Assert.True(activity["_id"].IsObjectId);
            Assert.Equal("BodyCase", Find("componentactivitylog", "ComponentSerial")["ComponentType"].AsString);
            Assert.Equal("A", Find("deviceproductionlog", "CompanySerial")["Grade"].AsString);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Database.Doris;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.IxviTo;
using FensaTix.Utility;
using Newtonsoft.Json.Linq;
using RestSharp;
using Repository.Doris;
using Xunit;

namespace FensaTix.Tests.Utility
{
    /// <summary>
    /// The 005 clients of Keycloak, Novu and Presto, against their stand-ins in stubs/ServiceStandIns (test.sh starts
    /// it; Keycloak on KeyCloakInfo.KeycloakUrl, Novu on port 8030, Presto on the "PrestoClient" entry's port).
    /// </summary>
    public class KeycloakNovuPrestoTests
    {
        // test.sh starts the Novu stand-in on this port; the stand-in's API key (stubs/ServiceStandIns/Novu.cs).
        const string NovuBackendUrl = "http://127.0.0.1:8030/";
        const string NovuApiKey = "stand-in-novu-api-key";

        public KeycloakNovuPrestoTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void KeyCloakUtility_GetsAServiceAccountTokenAndTheRealmIdWithIt()
        {
            // Two calls must give different tokens, so each call requests a fresh token. The realm
            // id, by contrast, is the same GUID every time.
            var token = KeyCloakUtility.GetKeyCloakServiceAccountAccessToken();
            Assert.NotEqual("", token);
            Assert.NotEqual(token, KeyCloakUtility.GetKeyCloakServiceAccountAccessToken());

            var realmId = KeyCloakUtility.GetKeycloakRealmId();
            Assert.True(Guid.TryParse(realmId, out _));
            Assert.Equal(realmId, KeyCloakUtility.GetKeycloakRealmId());
        }

        [Fact]
        public void KeyCloakUtility_AWrongClientSecretGetsNoTokenAndNoRealmId()
        {
            // A copy of the shipped config with only the client secret changed is run through
            // WithConfig. The failure shows up as empty strings, not as an exception.
            var config = JObject.Parse(System.IO.File.ReadAllText("RetailCamModulesConfig/Config.json"));
            config["KeyCloakInfo"]["ClientSecret"] = "not-the-secret";
            TestEnvironment.WithConfig(config.ToString(), () =>
            {
                Assert.Equal("", KeyCloakUtility.GetKeyCloakServiceAccountAccessToken());
                Assert.Equal("", KeyCloakUtility.GetKeycloakRealmId());
            });
        }

        static void WriteNovuSetting(string apiKey)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                db.SystemSettings.RemoveRange(db.SystemSettings.Where(s => s.SettingName == "Novu"));
                db.SystemSettings.Add(new SystemSettings { SettingName = "Novu", SettingValue = new JObject { ["ApiKey"] = apiKey, ["BackendUrl"] = NovuBackendUrl }.ToString() });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The trigger body carries the transactionId, which is also what Notifications filters on
        /// afterwards.
        /// </summary>
        static object Trigger(string transactionId) => new
        {
            name = "device-offline",
            to = new { subscriberId = "user-" + transactionId },
            payload = new { serial = "SN-" + transactionId },
            transactionId
        };

        /// <summary>
        /// CallNovuAPI returns an object that holds the JSON text, and the list sits under "data".
        /// </summary>
        static JArray Notifications(string transactionId) =>
            (JArray)JObject.Parse((string)NovuUtility.CallNovuAPI("v1/notifications?transactionId=" + transactionId, Method.GET))["data"];

        [Fact]
        public void NovuUtility_TriggersAnEventThatNovuThenLists()
        {
            WriteNovuSetting(NovuApiKey);
            var transactionId = Guid.NewGuid().ToString("N");

            var acknowledged = JObject.Parse((string)NovuUtility.CallNovuAPI("v1/events/trigger", Method.POST, Trigger(transactionId)));
            Assert.True((bool)acknowledged["data"]["acknowledged"]);
            Assert.Equal(transactionId, (string)acknowledged["data"]["transactionId"]);

            // Exactly one notification must exist for this transaction, with name, subscriber and
            // payload as sent.
            var notification = Assert.Single(Notifications(transactionId));
            Assert.Equal("device-offline", (string)notification["name"]);
            Assert.Equal("user-" + transactionId, (string)notification["to"]["subscriberId"]);
            Assert.Equal("SN-" + transactionId, (string)notification["payload"]["serial"]);
        }

        [Fact]
        public void NovuUtility_AWrongApiKeyIsRefusedAndNothingIsRecorded()
        {
            var transactionId = Guid.NewGuid().ToString("N");
            WriteNovuSetting("not-the-key");
            Assert.Throws<ResponseNotOKException>(() => NovuUtility.CallNovuAPI("v1/events/trigger", Method.POST, Trigger(transactionId)));

            // The right key is restored first so the lookup itself is accepted. Its empty answer
            // then shows that the refused trigger recorded nothing.
            WriteNovuSetting(NovuApiKey);
            Assert.Empty(Notifications(transactionId));
        }

        [Fact]
        public void PrestoUtility_QueriesStoredRowsAsJsonAndAsCsv()
        {
            Database.DorisSchema.EnsureCreated();
            var jobId = "PR-" + Guid.NewGuid().ToString("N");
            // More rows than one page of the stand-in's answer, so the client follows nextUri.
            new SiteArea1hOriginalDataRepository().BulkCreateSiteArea1hOriginalData(Enumerable.Range(1, 12).Select(i => new SiteArea1hOriginalData
            {
                JobId = jobId, AreaId = 1, BranchId = 2, CompanyId = 3, Serial = jobId, Time = "2024-04-01 10:00:00",
                IsOperating = 1, IsSpecialOp = 0, IsWeekDay = 1, OperateDate = "2024-04-01", MetricCode = $"FC{i:00}", Value = i * 10
            }).ToList());
            // Zero-padded codes (FC01 to FC12) make text order match numeric order, so ORDER BY
            // MetricCode gives rows 1 to 12.
            var sql = $"SELECT MetricCode, Value FROM site_area_1h_original_data WHERE JobId = '{jobId}' ORDER BY MetricCode";

            // JSON is the default form, and Message holds an object whose "data" array has one
            // object per row.
            var json = PrestoUtility.QueryPrestoDB(sql);
            Assert.True(json.IsSuccessful);
            var rows = (JArray)JObject.Parse(json.Message)["data"];
            Assert.Equal(Enumerable.Range(1, 12).Select(i => $"FC{i:00}={i * 10}"), rows.Select(r => $"{r["MetricCode"]}={r["Value"]}"));

            // Passing false gives CSV with no header: each value in double quotes, commas between
            // values and Environment.NewLine between rows, e.g. "FC01","10".
            var csv = PrestoUtility.QueryPrestoDB(sql, false);
            Assert.True(csv.IsSuccessful);
            Assert.Equal(string.Join(Environment.NewLine, Enumerable.Range(1, 12).Select(i => $"\"FC{i:00}\",\"{i * 10}\"")), csv.Message);
        }

        [Fact]
        public void PrestoUtility_BadSqlComesBackUnsuccessfulWithTheError()
        {
            var table = "no_such_table_" + Guid.NewGuid().ToString("N");
            // A missing table gives IsSuccessful false, with the database's error text in
            // ErrorMessage.
            var result = PrestoUtility.QueryPrestoDB("SELECT MetricCode FROM " + table);
            Assert.False(result.IsSuccessful);
            Assert.Contains($"Table 'doris.{table}' doesn't exist", result.ErrorMessage);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using DevExtreme.AspNet.Data;
using DevExtreme.AspNet.Mvc;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Xunit;

namespace FensaTix.Tests.Utility
{
    /// <summary>
    /// CubeUtility against the Cube stand-in, which answers from the `doris` tables of 005_FensaTixUtility/src/Cubes.sql.
    /// </summary>
    public class CubeUtilityTests
    {
        public CubeUtilityTests() => TestEnvironment.UseShippedConfig();

        /// <summary>A row of the production cube as GetData reads it: every property a dimension.</summary>
        public class ProductionRow
        {
            public string CompanySerial { get; set; }
            public string ProductVariant { get; set; }
            public long ProductionStage { get; set; }
        }

        [Fact]
        public void GetData_FiltersSortsAndPagesTheRows_AndCountsAllThatMatch()
        {
            string variant = "V" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (var db = new DorisContext())
                foreach (var (stage, rowVariant) in new[] { (1, variant), (2, variant), (3, variant), (4, variant), (5, "other " + variant) })
                    db.Database.ExecuteSql($"INSERT INTO device_production_list_view (CompanySerial, ProductVariant, UpdatedDateTime, ProductionStage) VALUES ({"S" + stage + variant}, {rowVariant}, {new DateTime(2024, 5, 1)}, {stage})");
            var loadOptions = new DataSourceLoadOptions
            {
                Filter = JsonConvert.DeserializeObject<List<object>>($"[[\"ProductVariant\", \"=\", \"{variant}\"], \"and\", [\"ProductionStage\", \">\", 1]]"),
                Sort = new[] { new SortingInfo { Selector = "ProductionStage", Desc = true } },
                Skip = 1,
                Take = 2,
                RequireTotalCount = true,
            };

            var rows = CubeUtility.GetData<ProductionRow>(loadOptions, "device_production_list_view", out int total).ToList();

            Assert.Equal(3, total);
            Assert.Equal(new[] { ("S3" + variant, 3L), ("S2" + variant, 2L) }, rows.Select(r => (r.CompanySerial, r.ProductionStage)));
            Assert.All(rows, r => Assert.Equal(variant, r.ProductVariant));

            // A workspace's page query (its count comes in a call of its own) gives the same page.
            loadOptions.RequireTotalCount = false;
            Assert.Equal(rows.Select(r => r.CompanySerial), CubeUtility.GetData<ProductionRow>(loadOptions, "device_production_list_view", out _, getWorkspaceCount: true).Select(r => r.CompanySerial));
            // Through service discovery (here the Config.json URL, as no ServiceDiscoveryUrl is set) a failed query throws.
            Assert.Equal(2, CubeUtility.GetDataForServiceDiscovery<ProductionRow>(loadOptions, "device_production_list_view", out _).Count());
            Assert.ThrowsAny<Exception>(() => CubeUtility.GetDataForServiceDiscovery<UnknownRow>(loadOptions, "device_production_list_view", out _));
        }

        /// <summary>A row with a member the production cube lacks.</summary>
        public class UnknownRow
        {
            public string NoSuchColumn { get; set; }
        }

        [Fact]
        public void CallApi_WithAnUnknownMember_AnswersTheErrorItsCallersThrowOn()
        {
            var query = new CubeQuery { dimensions = new List<string> { "device_health_check_log.NoSuchMember" } };

            dynamic answer = JsonConvert.DeserializeObject(CubeUtility.CallApi(query).ToString());

            Assert.Null(answer.data);
            Assert.Contains("device_health_check_log.NoSuchMember", (string)answer.error);
        }
    }
}

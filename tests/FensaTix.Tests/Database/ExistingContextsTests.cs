/*
 * Round-trip tests for the existing EF Core contexts, all configured from the shipped Config.json.
 * In each test one context instance writes a row under a fresh key, and a second instance reads
 * that row back by the key. The MariaDB contexts build their schema first with
 * Database.EnsureCreated, and Doris does so through DorisSchema. The Odoo test creates no schema,
 * so its table must already exist on the PostgreSQL server.
 */
using System;
using System.Linq;
using Database.Doris;
using FensaTix.Database.Billing;
using FensaTix.Database.Module.IncidentModule;
using FensaTix.Database.Odoo;
using FensaTix.Database.Remark;
using FensaTix.Database.RetailCamControlPanel;
using Xunit;

namespace FensaTix.Tests.Database
{
    /// <summary>Each existing context reaches its server through Config.json and round-trips a row.</summary>
    public class ExistingContextsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the shipped configuration is applied
        /// before every test.
        /// </summary>
        public ExistingContextsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void BillingContext_RoundTripsABillingAccountOnMariaDB()
        {
            // A fresh Guid key keeps reruns against the same database from colliding, and it is
            // the key used to read the row back.
            var id = Guid.NewGuid().ToString();
            using (var db = new BillingContext())
            {
                db.Database.EnsureCreated();
                // 12.5 is exact in binary floating point, so the equality check on the stored
                // balance does not depend on rounding.
                db.BillingAccount.Add(new BillingAccount { Id = id, ServerGuid = "s", EntityId = "e", IsActive = "1", BillingCycle = "Monthly", PaymentMode = "Card", AccountBalance = 12.5, ActivationDate = DateTime.Today, NextBillingDate = DateTime.Today.AddMonths(1) });
                db.SaveChanges();
            }
            // A second context cannot serve the row from the first context's tracked entities, so
            // the read goes to the server.
            using (var db = new BillingContext())
                Assert.Equal(12.5, db.BillingAccount.Single(x => x.Id == id).AccountBalance);
        }

        [Fact]
        public void IncidentContext_RoundTripsAnIncidentOnMariaDB()
        {
            var id = Guid.NewGuid();
            using (var db = new IncidentContext())
            {
                db.Database.EnsureCreated();
                db.Incident.Add(new Incident { Id = id, IncidentType = 3, Detail = "camera offline", CreatedUtcDateTime = DateTime.UtcNow });
                db.SaveChanges();
            }
            using (var db = new IncidentContext())
                Assert.Equal("camera offline", db.Incident.Single(x => x.Id == id).Detail);
        }

        [Fact]
        public void RemarkContext_RoundTripsAnEntityRemarkOnMariaDB()
        {
            var id = Guid.NewGuid().ToString();
            using (var db = new remarkContext())
            {
                db.Database.EnsureCreated();
                db.EntityRemark.Add(new EntityRemark { Id = id, EntityType = "Device", EntityTypeId = "D1", Remark = "lens cleaned", RemarkDateTime = DateTime.Today, UserId = 7 });
                db.SaveChanges();
            }
            using (var db = new remarkContext())
                Assert.Equal("lens cleaned", db.EntityRemark.Single(x => x.Id == id).Remark);
        }

        [Fact]
        public void DorisContext_RoundTripsARegisteredFaceOverTheMySqlProtocol()
        {
            var id = Guid.NewGuid().ToString();
            // The Doris tables come from DorisSchema instead of Database.EnsureCreated.
            DorisSchema.EnsureCreated();
            using (var db = new DorisContext())
            {
                db.RegisteredFace.Add(new RegisteredFace { ID = id, CreatedDateTime = "2026-12-14 10:00:00", AIImageId = "img1", FaceGuid = "f1", FaceEmbedding = "0.1,0.2", IsFavourite = 1 });
                db.SaveChanges();
            }
            using (var db = new DorisContext())
                Assert.Equal("f1", db.RegisteredFace.Single(x => x.ID == id).FaceGuid);
        }

        [Fact]
        public void OdooContext_RoundTripsATodoListOnPostgreSQL()
        {
            // The row's Id is not set here, so a unique name is the lookup key.
            var name = "todo " + Guid.NewGuid();
            using (var db = new OdooContext())
            {
                // No EnsureCreated call precedes this insert. 1.5f is exactly representable, which
                // allows the float equality check below.
                db.CrmLeadTodolists.Add(new CrmLeadTodolist { Name = name, Hours = 1.5f, CreateDate = DateTime.UtcNow });
                db.SaveChanges();
            }
            using (var db = new OdooContext())
                Assert.Equal(1.5f, db.CrmLeadTodolists.Single(x => x.Name == name).Hours);
        }
    }
}

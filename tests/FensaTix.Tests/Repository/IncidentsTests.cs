/*
 * Tests IncidentRepository and DataPreparationRepository against IncidentContext. An incident is
 * created, upserted by Id and bulk updated; then a data preparation row keyed by the tag is
 * upserted twice and bulk updated, and the assertions show which key each repository matches on.
 * The random tag is stored in Incident.Detail and DataPreparation.IncidentId so that every query
 * sees only this run's rows, and both sets are removed with DeleteRange at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.Module.IncidentModule;
using FensaTix.Repository.Module.IncidentModule;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Incidents (matched by Id) and their data preparation (matched by IncidentId)
    /// through IncidentRepository and DataPreparationRepository on IncidentContext/MariaDB.
    /// </summary>
    public class IncidentsTests
    {
        public IncidentsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void IncidentRepositories_CreateQueryUpsertBulkUpdateDelete()
        {
            // The context is disposed right after the schema is created; the repositories below
            // are built without it.
            using (var db = new IncidentContext()) db.Database.EnsureCreated();
            var tag = Guid.NewGuid().ToString("N");
            // A fixed timestamp lets the reads compare CreatedUtcDateTime exactly.
            var when = new DateTime(2024, 6, 1, 9, 30, 0);

            var incidents = new IncidentRepository();
            var incident = incidents.CreateAndReturnEntity(new Incident { Id = Guid.NewGuid(), IncidentType = 1, CreatedUtcDateTime = when, Detail = tag, Version = "1", CreateUid = "u1" });
            incidents.Upsert(new Incident { Id = incident.Id, IncidentType = 2, CreatedUtcDateTime = when, Detail = tag, Version = "2", CreateUid = "u1" });
            var upserted = new IncidentRepository().GetWhere(x => x.Detail == tag).Single();
            // The same Id with type 2 and version 2 means the Upsert updated the created row
            // instead of adding one.
            Assert.Equal((incident.Id, 2, "2"), (upserted.Id, upserted.IncidentType, upserted.Version));
            // An item whose Id is not stored is skipped; the others are still written.
            incidents.BulkUpdate(new List<Incident> { new Incident { Id = Guid.NewGuid(), Detail = tag }, new Incident { Id = incident.Id, IncidentType = 3, CreatedUtcDateTime = when, Detail = tag, Version = "3", CreateUid = "u2" } });
            var stored = new IncidentRepository().GetWhere(x => x.Detail == tag).Single();
            // All five fields match the second list item, including CreateUid u2. The first item,
            // which set only Detail, left no row, because Single finds just one.
            Assert.Equal((incident.Id, 3, "3", "u2", when), (stored.Id, stored.IncidentType, stored.Version, stored.CreateUid, stored.CreatedUtcDateTime.Value));

            // Data preparation rows are upserted by IncidentId: the second call updates the first row.
            var preparations = new DataPreparationRepository();
            preparations.Upsert(new DataPreparation { IncidentId = tag, Status = 0, CompanyId = 7, Metric = "FC01", UtcCreatedDateTime = when });
            var firstId = new DataPreparationRepository().GetWhere(x => x.IncidentId == tag).Single().Id;
            // Id 999999999 differs from the stored key. The result keeps firstId, which shows that
            // the match goes by IncidentId and the passed Id is not used.
            preparations.Upsert(new DataPreparation { Id = 999999999, IncidentId = tag, Status = 1, CompanyId = 7, Metric = "FC02", UtcCreatedDateTime = when });
            var updated = new DataPreparationRepository().GetWhere(x => x.IncidentId == tag).Single();
            Assert.Equal((firstId, 1, "FC02"), (updated.Id, updated.Status, updated.Metric));
            // This item sets no Id at all, yet it still lands on the stored row, found by
            // IncidentId.
            preparations.BulkUpdate(new List<DataPreparation> { new DataPreparation { IncidentId = tag, Status = 2, CompanyId = 7, Metric = "FC03", UtcCreatedDateTime = when, UtcUpdatedDateTime = when.AddHours(1) } });
            var prepared = new DataPreparationRepository().GetWhere(x => x.IncidentId == tag).Single();
            Assert.Equal((firstId, 2, "FC03", when.AddHours(1)), (prepared.Id, prepared.Status, prepared.Metric, prepared.UtcUpdatedDateTime.Value));

            // An incident stored without an Id gets one from the database's uuid() default.
            Assert.NotEqual(incident.Id, incidents.CreateAndReturnEntity(new Incident { IncidentType = 1, CreatedUtcDateTime = when, Detail = tag, Version = "1", CreateUid = "u1" }).Id);

            // Preparation rows go first, then every incident carrying the tag.
            preparations.DeleteRange(preparations.GetWhere(x => x.IncidentId == tag));
            incidents.DeleteRange(incidents.GetWhere(x => x.Detail == tag));
            Assert.Empty(new DataPreparationRepository().GetWhere(x => x.IncidentId == tag));
            Assert.Empty(new IncidentRepository().GetWhere(x => x.Detail == tag));
        }
    }
}

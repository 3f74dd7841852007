/*
 * Runs the report and dashboard repositories of the RetailCamControlPanel context against a live
 * database. The report test seeds a branch with its company and user, then builds a folder, a
 * report, an access and a schedule on the keys that save produced, updates each and deletes them
 * children first. The dashboard test does the same for templates, instances, folder links,
 * storages, widgets and queries under a company id made up per run. It also reads datasets written
 * straight through the context, and ends by checking that deleting a missing instance throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Report folders, custom reports and their accesses, scheduler settings, dashboards
    /// with their folders and storages, widgets, query scheduler entities and datasets, on
    /// RetailCamControlPanel pointed at MariaDB.
    /// </summary>
    public class ReportsAndDashboardsTests
    {
        public ReportsAndDashboardsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void ReportRepositories_CreateQueryUpdateDeleteFoldersReportsAccessesAndSchedules()
        {
            var tag = Guid.NewGuid().ToString("N");
            // A whole graph is added at once: a branch with a new company and a new user, all
            // named from the tag.
            var branch = new Ffbranches { BranchName = "Site " + tag, Company = new Companies { CompanyName = "Reports " + tag }, User = new Users { UserName = "u-" + tag } };
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                db.Ffbranches.Add(branch);
                // SaveChanges writes the three rows and sets branch.Id, CompanyId and UserId to
                // the generated keys, which every record below refers to.
                db.SaveChanges();
            }

            var folders = new ReportFoldersRepository();
            // CreateAndReturnEntity hands back the folder with its generated Id, which becomes the
            // report's ReportFolderId.
            var folder = folders.CreateAndReturnEntity(new ReportFolders { FolderName = "Weekly", CompanyId = branch.CompanyId, CreatorUserId = branch.UserId });
            var reports = new CustomReportsRepository();
            var reportId = reports.CreateAndReturnId(new CustomReports { ReportName = "Footfall " + tag, CompanyId = branch.CompanyId, CreatorUserId = branch.UserId, ReportFolderId = folder.Id });
            // Upsert on the returned Id adds IsPrivate true and Granularity 2 to the same report,
            // and the query below finds just that one row.
            reports.Upsert(new CustomReports { Id = reportId, ReportName = "Footfall " + tag, CompanyId = branch.CompanyId, CreatorUserId = branch.UserId, ReportFolderId = folder.Id, IsPrivate = true, Granularity = 2 });
            var report = new CustomReportsRepository().GetWhere(r => r.ReportFolderId == folder.Id).Single();
            Assert.Equal((reportId, true, 2), (report.Id, report.IsPrivate, report.Granularity));

            var accesses = new CustomReportAccessesRepository();
            // The access ties the report to the seeded branch's Id.
            accesses.Create(new CustomReportAccesses { CustomReportId = reportId, BranchId = branch.Id });
            Assert.Equal(branch.Id, new CustomReportAccessesRepository().GetWhere(a => a.CustomReportId == reportId).Single().BranchId);

            // Scheduler settings are bulk-updated by ReportId, whatever Id the caller passes.
            var schedules = new ReportSchedulerSettingsRepository();
            schedules.CreateRange(new List<ReportSchedulerSettings> { new ReportSchedulerSettings { Name = "Daily", ReportId = reportId, CompanyId = branch.CompanyId, Active = true, Schedule = new DateTime(2024, 1, 1, 8, 0, 0) } });
            // This record has no Id, no Active and a Frequency of 7. The row found by ReportId
            // ends up with Weekly, Active false and Frequency 7, so fields left unset overwrite
            // the stored values.
            schedules.BulkUpdate(new List<ReportSchedulerSettings> { new ReportSchedulerSettings { Name = "Weekly", ReportId = reportId, CompanyId = branch.CompanyId, Frequency = 7, Schedule = new DateTime(2024, 1, 1, 9, 0, 0) } });
            var schedule = new ReportSchedulerSettingsRepository().GetWhere(s => s.ReportId == reportId).Single();
            Assert.Equal(("Weekly", false, 7L), (schedule.Name, schedule.Active, schedule.Frequency));

            // The folder gets its new name and IsShareToAll through BulkUpdate on its Id.
            folders.BulkUpdate(new List<ReportFolders> { new ReportFolders { Id = folder.Id, FolderName = "Weekly (shared)", CompanyId = branch.CompanyId, CreatorUserId = branch.UserId, IsShareToAll = true } });
            Assert.Equal("Weekly (shared)", new ReportFoldersRepository().GetOneById(folder.Id).FolderName);

            // Deletion runs schedules, access, report and then folder, so each row goes before the
            // row it refers to.
            schedules.DeleteRange(schedules.GetWhere(s => s.ReportId == reportId));
            accesses.Delete(accesses.GetWhere(a => a.CustomReportId == reportId).Single());
            reports.Delete(reports.GetOneById(reportId));
            folders.Delete(folders.GetOneById(folder.Id));
            Assert.Empty(new ReportSchedulerSettingsRepository().GetWhere(s => s.ReportId == reportId));
            Assert.Null(new CustomReportsRepository().GetOneById(reportId));
            Assert.Null(new ReportFoldersRepository().GetOneById(folder.Id));
        }

        [Fact]
        public void DashboardRepositories_CreateQueryUpdateDeleteDashboardsWidgetsQueriesAndReadDatasets()
        {
            var tag = Guid.NewGuid().ToString("N");
            // Casting the hash to uint gives a value from 0 to 4294967295, and adding a million
            // keeps it positive and per run. For example, a hash of -1 becomes 4294967295, which
            // gives 4295967295.
            var companyId = (uint)Guid.NewGuid().GetHashCode() + 1000000L;
            new RetailCamControlPanelContext().Database.EnsureCreated();

            var templates = new DashboardTemplatesRepository();
            // The template stores the layout text <xml/>, which is checked unchanged later.
            var templateId = templates.CreateAndReturnId(new DashboardTemplates { Caption = "Template " + tag, CompanyId = companyId, Dashboard = "<xml/>" });
            var instances = new DashboardInstancesRepository();
            var instanceId = instances.CreateAndReturnId(new DashboardInstances { TemplateId = templateId, Caption = "Mine", CompanyId = companyId, Dashboard = "<xml>1</xml>" });
            // Upsert on instanceId sets caption Mine v2, the second layout and IsEdited true on
            // the same row.
            instances.Upsert(new DashboardInstances { Id = instanceId, TemplateId = templateId, Caption = "Mine v2", CompanyId = companyId, Dashboard = "<xml>2</xml>", IsEdited = true });
            // Without the Dashboard column the projected rows carry no layout text.
            var listed = instances.GetWhere(i => i.CompanyId == companyId, includeDashboardColumn: false).Single();
            Assert.Equal(("Mine v2", true, null), (listed.Caption, listed.IsEdited, listed.Dashboard));
            // GetById loads the full row, so here the layout text is present.
            Assert.Equal("<xml>2</xml>", instances.GetById(instanceId).Dashboard);
            Assert.Equal("<xml/>", templates.GetWhere(t => t.CompanyId == companyId).Single().Dashboard);

            var folderLinks = new DashboardFolderLinksRepository();
            var link = folderLinks.CreateAndReturnEntity(new DashboardFolderLinks { FolderId = 1, DashboardInstanceId = instanceId });
            // The link moves from FolderId 1 to FolderId 2 through BulkUpdate on its Id.
            folderLinks.BulkUpdate(new List<DashboardFolderLinks> { new DashboardFolderLinks { Id = link.Id, FolderId = 2, DashboardInstanceId = instanceId } });
            Assert.Equal(2, new DashboardFolderLinksRepository().GetOneById(link.Id).FolderId);

            var storages = new DashboardReportStorageRepository();
            storages.Insert(new DashboardReportStorages { Caption = "Stored", CompanyId = companyId, DashboardGuid = tag });
            // The stored row is read back by DashboardGuid to learn its Id.
            var storage = storages.GetWhere(s => s.DashboardGuid == tag).Single();
            storage.IsPublish = true;
            // The read entity is changed and passed to Update, and a lookup by Id then shows
            // IsPublish true.
            storages.Update(storage);
            Assert.True(storages.GetById(storage.Id).IsPublish);

            var widgets = new WidgetInstancesRepository();
            // BulkCreate stores both widgets; their names are sorted before the comparison.
            widgets.BulkCreate(new List<WidgetInstances> { new WidgetInstances { Name = "Chart", CompanyId = companyId, WidgetType = 1 }, new WidgetInstances { Name = "Table", CompanyId = companyId, WidgetType = 2 } });
            Assert.Equal(new[] { "Chart", "Table" }, new WidgetInstancesRepository().GetWidgetInstancesByCompanyId(companyId).Select(w => w.Name).OrderBy(n => n));

            var queries = new QuerySchedulerEntitiesRepository();
            var query = queries.CreateAndReturnEntity(new QuerySchedulerEntities { QueryName = "Visits", QueryString = "select 1", CompanyId = companyId });
            // Only QueryString changes, from select 1 to select 2, on the row with the created Id.
            queries.BulkUpdate(new List<QuerySchedulerEntities> { new QuerySchedulerEntities { Id = query.Id, QueryName = "Visits", QueryString = "select 2", CompanyId = companyId } });
            Assert.Equal("select 2", new QuerySchedulerEntitiesRepository().GetOneById(query.Id).QueryString);

            // Datasets and their links are read-only through their repositories.
            var dataset = new Datasets { Code = "DS-" + tag, Name = "Footfall" };
            using (var db = new RetailCamControlPanelContext())
            {
                // The first SaveChanges produces dataset.Id, which the two link rows need as
                // DatasetId, so the links are added only after it.
                db.Datasets.Add(dataset);
                db.SaveChanges();
                db.DatasetMetricLinks.Add(new DatasetMetricLinks { DatasetId = dataset.Id, MetricId = 9, IsDefault = true });
                db.DatasetTimeResolutionLinks.Add(new DatasetTimeResolutionLinks { DatasetId = dataset.Id, TimeResolutionId = 3 });
                db.SaveChanges();
            }
            Assert.Equal("Footfall", new DatasetsRepository().GetWhere(d => d.Code == "DS-" + tag).Single().Name);
            Assert.Equal(9, new DatasetMetricLinksRepository().GetWhere(l => l.DatasetId == dataset.Id).Single().MetricId);
            Assert.Equal(3, new DatasetTimeResolutionLinksRepository().GetWhere(l => l.DatasetId == dataset.Id).Single().TimeResolutionId);

            queries.Delete(query);
            // The widgets are deleted as the list read by company id, so both go in one call.
            widgets.BulkDelete(widgets.GetWidgetInstancesByCompanyId(companyId));
            storages.Delete(storage.Id);
            // Cleanup removes folder links before the instance they name, and the instance before
            // its template.
            folderLinks.Delete(folderLinks.GetOneById(link.Id));
            instances.Delete(instanceId);
            templates.Delete(templateId);
            Assert.Null(new QuerySchedulerEntitiesRepository().GetOneById(query.Id));
            Assert.Empty(new WidgetInstancesRepository().GetWidgetInstancesByCompanyId(companyId));
            Assert.Null(instances.GetById(instanceId));
            Assert.Empty(templates.GetWhere(t => t.CompanyId == companyId));
            // instanceId was already deleted above, and the test expects a second Delete of it to
            // throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => instances.Delete(instanceId));
        }
    }
}

/*
 * Runs the user, group, site-group and entity-access repositories end to end against a database
 * that each test creates on demand with EnsureCreated. Every test marks its rows with a fresh
 * GUID, so repeated runs on the same database don't find each other's rows and the Single() checks
 * still hold. The first test builds a company, a branch and an owner, then takes a user through
 * update, group links, group settings and site-group links. It then deletes those rows, children
 * before parents. The second test shows that EntityAccessRepository.Upsert matches on
 * EntityTypeId, and the third reads the all-server site-group table through two repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using FensaTix.Repository.CentralServerControl;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Users, configuration user groups with their links and settings, site groups, entity
    /// access and the CSC_AllServer* repositories, on RetailCamControlPanel pointed at MariaDB.
    /// </summary>
    public class UsersAndAccessTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this points every test at the shipped
        /// Config.json before any context or repository is built.
        /// </summary>
        public UsersAndAccessTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void UserRepositories_CreateQueryUpdateDeleteUsersGroupsAndSiteGroups()
        {
            // The "N" format gives 32 hex digits with no dashes, and these go into every name the
            // test creates.
            var tag = Guid.NewGuid().ToString("N");
            // The branch and its new company are added in one graph, and SaveChanges then fills
            // branch.Id and branch.CompanyId, which later steps read.
            var branch = new Ffbranches { BranchName = "Site " + tag, Company = new Companies { CompanyName = "Users " + tag } };
            var users = new UsersRepository();
            using (var db = new RetailCamControlPanelContext())
            {
                // EnsureCreated builds the schema only when the database doesn't exist yet.
                db.Database.EnsureCreated();
                // The owner is created first because the branch row carries its UserId.
                branch.UserId = users.CreateAndReturnId(new Users { UserName = "owner-" + tag });
                db.Ffbranches.Add(branch);
                db.SaveChanges();
            }

            var userId = users.CreateAndReturnId(new Users { UserName = "u-" + tag, Email = "a@x", UserRole = "Viewer" });
            // Update is given the whole entity under the same Id, and the next read expects Email
            // and UserRole replaced.
            users.Update(new Users { Id = userId, UserName = "u-" + tag, Email = "b@x", UserRole = "Admin" });
            var user = new UsersRepository().GetOneById(userId);
            Assert.Equal(("b@x", "Admin"), (user.Email, user.UserRole));
            // Update never inserts: an unknown Id is an error.
            Assert.Equal("Users entity not found", Assert.Throws<Exception>(() => users.Update(new Users { Id = -1 })).Message);

            // The group belongs to the branch's company through the CompanyId that SaveChanges
            // filled in.
            var groupId = new ConfigurationUserGroupsRepository().CreateAndReturnId(new ConfigurationUserGroups { UserGroupName = "Managers " + tag, CompanyId = branch.CompanyId, Hierarchy = 1 });
            var links = new UserGroupLinksRepository();
            links.Create(new UserGroupLinks { UserId = userId, ConfigurationUserGroupId = groupId });
            var settings = new UserGroupSettingsRepository();
            var settingId = settings.CreateAndReturnId(new UserGroupSettings { ConfigurationUserGroupId = groupId, UserActionId = 3, ReadAccess = true });
            // Upsert with the existing Id has to change that row rather than add one, or the
            // Single() below fails on two settings rows.
            settings.Upsert(new UserGroupSettings { Id = settingId, ConfigurationUserGroupId = groupId, UserActionId = 3, ReadAccess = true, UpdateAccess = true });
            Assert.True(new UserGroupSettingsRepository().GetWhere(s => s.ConfigurationUserGroupId == groupId).Single().UpdateAccess);
            Assert.Equal(userId, new UserGroupLinksRepository().GetWhere(l => l.ConfigurationUserGroupId == groupId).Single().UserId);

            var siteGroups = new SiteGroupRepository();
            var siteGroupId = siteGroups.CreateAndReturnId(new SiteGroups { SiteGroupName = "North " + tag, CompanyId = branch.CompanyId });
            var siteLinks = new SiteGroupLinksRepository();
            // BulkCreate returns no Id, so the link is read back by its SiteGroupId.
            siteLinks.BulkCreate(new List<SiteGroupLinks> { new SiteGroupLinks { SiteGroupId = siteGroupId, BranchId = branch.Id } });
            var userSites = new UserSiteGroupLinksRepository();
            userSites.Create(new UserSiteGroupLinks { UserId = userId, SiteGroupId = siteGroupId });
            var siteLink = new SiteGroupLinksRepository().GetSiteGroupLinks(l => l.SiteGroupId == siteGroupId).Single();
            // BulkUpdate only flags the link IsDeleted, and the row stays readable by Id until
            // BulkDelete removes it below.
            siteLinks.BulkUpdate(new List<SiteGroupLinks> { new SiteGroupLinks { Id = siteLink.Id, SiteGroupId = siteGroupId, BranchId = branch.Id, IsDeleted = true } });
            Assert.True(new SiteGroupLinksRepository().GetOneById(siteLink.Id).IsDeleted);
            Assert.Equal(siteGroupId, new UserSiteGroupLinksRepository().GetSiteGroupLink(l => l.UserId == userId).SiteGroupId);

            // Cleanup goes children first, so no row is removed while another still refers to it:
            // site links before the site group, and the setting and group link before the user.
            userSites.BulkDelete(userSites.GetWhere(l => l.UserId == userId));
            siteLinks.BulkDelete(siteLinks.GetWhere(l => l.SiteGroupId == siteGroupId));
            siteGroups.BulkDelete(siteGroups.GetWhere(g => g.Id == siteGroupId));
            settings.Delete(settings.GetOneById(settingId));
            links.Delete(links.GetWhere(l => l.ConfigurationUserGroupId == groupId).Single());
            users.Delete(users.GetOneById(userId));
            // The two repositories differ on a missing Id: UsersRepository.GetOneById gives null,
            // while SiteGroupLinksRepository.GetOneById throws InvalidOperationException.
            Assert.Null(new UsersRepository().GetOneById(userId));
            Assert.Empty(new UserGroupLinksRepository().GetWhere(l => l.ConfigurationUserGroupId == groupId));
            Assert.Empty(new SiteGroupRepository().GetWhere(g => g.Id == siteGroupId));
            Assert.Throws<InvalidOperationException>(() => new SiteGroupLinksRepository().GetOneById(siteLink.Id));
        }

        [Fact]
        public void EntityAccess_UpsertsByEntityTypeIdAndLinksAreFoundByIdText()
        {
            // EntityTypeId is the value Upsert matches on, so it is unique for each run.
            var entityTypeId = Guid.NewGuid().ToString("N");
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var accesses = new EntityAccessRepository();
            // CreateAndReturnId hands back the Guid as a string, which is why the check below
            // compares it with access.Id.ToString().
            var accessId = accesses.CreateAndReturnId(new EntityAccesses { Id = Guid.NewGuid(), EntityType = 2, EntityTypeId = entityTypeId, Privacy = "Private" });
            // A new Guid with the same EntityTypeId is expected to update the existing row: the
            // row keeps its first Id and only Privacy changes to "Public".
            accesses.Upsert(new EntityAccesses { Id = Guid.NewGuid(), EntityType = 2, EntityTypeId = entityTypeId, Privacy = "Public" });
            var access = new EntityAccessRepository().GetWhere(a => a.EntityTypeId == entityTypeId).Single();
            Assert.Equal((accessId, "Public"), (access.Id.ToString(), access.Privacy));

            var links = new UserEntityAccessLinksRepository();
            var linkId = links.CreateAndReturnId(new UserEntityAccessLinks { Id = Guid.NewGuid(), EntityAccessId = access.Id, UserId = 7 });
            Assert.Equal(access.Id, new UserEntityAccessLinksRepository().GetOneById(linkId).EntityAccessId);
            // A random Guid matches no link, and GetOneById throws rather than returning null.
            Assert.Throws<InvalidOperationException>(() => new UserEntityAccessLinksRepository().GetOneById(Guid.NewGuid().ToString()));

            // Links are deleted before the access row they point to.
            links.BulkDelete(links.GetWhere(l => l.EntityAccessId == access.Id));
            accesses.BulkDelete(accesses.GetWhere(a => a.EntityTypeId == entityTypeId));
            Assert.Empty(new UserEntityAccessLinksRepository().GetWhere(l => l.EntityAccessId == access.Id));
            Assert.Throws<InvalidOperationException>(() => new EntityAccessRepository().GetOneById(accessId));
        }

        [Fact]
        public void AllServerSiteGroups_CreateQueryDeleteRowsOfOneServer()
        {
            // The random CompanyId lies between 2^40 and 2^50, which keeps GetManyByCompanyId's
            // Single() from meeting rows left by other runs.
            var server = Guid.NewGuid().ToString("N");
            var companyId = Random.Shared.NextInt64(1L << 40, 1L << 50);
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var siteGroups = new CSC_AllServerSiteGroupsRepository();
            siteGroups.Create(new AllServerSiteGroups { ServerGuid = server, SiteGroupId = 4, SiteGroupName = "East", CompanyId = companyId });

            Assert.Equal("East", new CSC_AllServerSiteGroupsRepository().GetWhere(g => g.ServerGuid == server).Single().SiteGroupName);
            // The same table is reached through the plain repository, filtered by company.
            Assert.Equal(server, new AllServerSiteGroupRepository().GetManyByCompanyId(companyId).Single().ServerGuid);

            // Deleting the one row found by ServerGuid leaves nothing for that server.
            siteGroups.Delete(siteGroups.GetWhere(g => g.ServerGuid == server).Single());
            Assert.Empty(new CSC_AllServerSiteGroupsRepository().GetWhere(g => g.ServerGuid == server));
        }
    }
}

/*
 * Covers three parts built on the control panel database. Notification validates a view model and
 * stores it, or marks a stored notification read by its id. MessageTemplate.Create maps a template
 * row and fails when the lookup finds none. CentralServer_VerificationSite.GetSiteUserList merges
 * one server's site groups, user links, direct accesses, user groups and users into a per-site
 * list. Each test keeps its data apart by a random user id, template id or server GUID.
 */
using System;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject;
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using FensaTix.Repository;
using Xunit;
using Notification = FensaTix.DomainObject.Notification.Notification;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// Notifications of a user, message templates read from their rows, and the users who reach a
    /// site of a central server through its site groups or direct access.
    /// </summary>
    public class NotificationsAndSiteUsersTests
    {
        public NotificationsAndSiteUsersTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext()) db.Database.EnsureCreated();
        }

        [Fact]
        public void Notification_CreatedOnesAreStoredAndOneMarkedRead_AndBadTextOrTypeIsRefused()
        {
            // A random id of at least a billion, so the user has no notifications from other runs.
            var userId = new Random().NextInt64(1_000_000_000, long.MaxValue);
            // Two valid General notifications, each stored by Create.
            foreach (var text in new[] { "Door open", "Door closed" })
                new Notification(new NotificationVM { MessageContent = text, NotificationType = (int)FFCEnum.NotificationType.General, UserId = userId }).Create();
            var stored = new NotificationRepository().GetManyByUserId(userId);
            // Sorted by text so the check doesn't depend on storage order. General is stored as 1.
            Assert.Equal(new[] { ("Door closed", 1), ("Door open", 1) }, stored.OrderBy(n => n.MessageContent).Select(n => (n.MessageContent, n.NotificationType)));
            Assert.All(stored, n => Assert.Null(n.ReadDateTime));

            var read = stored.First();
            // MarkAsRead needs only the id, which is passed as a string in the view model.
            new Notification(new NotificationVM { Id = read.Id.ToString() }).MarkAsRead();
            // ReadDateTime is checked to be within one minute of the current UTC time on either
            // side.
            Assert.InRange(new NotificationRepository().GetOne(read.Id).ReadDateTime.Value, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.Null(new NotificationRepository().GetOne(stored.Single(n => n.Id != read.Id).Id).ReadDateTime);

            // Empty text raises EmptyValueException and type 2 raises InvalidTypeException.
            // Neither stores a row, so the count below stays at 2.
            Assert.Throws<EmptyValueException>(() => new Notification(new NotificationVM { MessageContent = "", NotificationType = 1, UserId = userId }).Create());
            Assert.Throws<InvalidTypeException>(() => new Notification(new NotificationVM { MessageContent = "Door open", NotificationType = 2, UserId = userId }).Create());
            Assert.Equal(2, new NotificationRepository().GetManyByUserId(userId).Count);
        }

        [Fact]
        public void MessageTemplate_Create_TakesTheStoredRow_AndRefusesAMissingOne()
        {
            var id = Guid.NewGuid();
            // The template needs a company, and the company needs a user; both are inserted with
            // it through the navigation properties.
            new MessageTemplatesRepository().Create(new MessageTemplates { Id = id, TemplateName = "Welcome " + id, TemplateType = 2, TemplateContent = "Hello {{name}}", EmailSubject = "Hi",
                Company = new Companies { CompanyName = "Templates " + id, User = new Users { UserName = "t-" + id } } });

            var template = MessageTemplate.Create(new MessageTemplatesRepository().GetOneById(id));
            Assert.Equal((id, "Welcome " + id, 2, "Hello {{name}}", "Hi"), (template.Id, template.TemplateName, (int)template.TemplateType, template.TemplateContent, template.EmailSubject));
            // A new random id finds no row. Assert.Throws demands exactly System.Exception, not a
            // derived type.
            Assert.Equal("MessageTemplate entity not found", Assert.Throws<Exception>(() => MessageTemplate.Create(new MessageTemplatesRepository().GetOneById(Guid.NewGuid()))).Message);
        }

        [Fact]
        public void GetSiteUserList_GivesEachUserOfTheSiteGroupsAndDirectAccessOnce_WithTheAdminFlag()
        {
            var server = Guid.NewGuid().ToString();
            // Branch 500 and site group 9 only have to match among this server's rows.
            const long site = 500, group = 9;
            using (var db = new RetailCamControlPanelContext())
            {
                // Site group 9 covers branch 500, and users 1 and 2 reach the site through it.
                db.AllServerSiteGroups.Add(new AllServerSiteGroups { ServerGuid = server, BranchId = site, SiteGroupId = group });
                foreach (var user in new long[] { 1, 2 })
                    db.AllServerUserSiteGroupLinks.Add(new AllServerUserSiteGroupLinks { ServerGuid = server, UserId = user, SiteGroupId = group });
                // User 2 also has direct access; user 4 has no user group, user 5 access to another site.
                foreach (var (user, branch) in new[] { (2L, site), (3L, site), (4L, site), (5L, site + 1) })
                    db.AllServerFfuserAccesses.Add(new AllServerFfuserAccesses { ServerGuid = server, UserId = user, BranchId = branch });
                // The expected flags pair IsAdmin true with this Hierarchy 1 group and false with
                // the Hierarchy 3 group below.
                db.AllServerConfigurationUserGroups.Add(new AllServerConfigurationUserGroups { ServerGuid = server, ConfigurationUserGroupId = 1, Hierarchy = 1 });
                db.AllServerConfigurationUserGroups.Add(new AllServerConfigurationUserGroups { ServerGuid = server, ConfigurationUserGroupId = 2, Hierarchy = 3 });
                // User 4 gets no user group link and no user row, and user 5's only direct access
                // is to branch 501.
                foreach (var (user, userGroup) in new[] { (1L, 1L), (2L, 2L), (3L, 2L), (5L, 1L) })
                {
                    db.AllServerUserGroupLinks.Add(new AllServerUserGroupLinks { ServerGuid = server, UserId = user, ConfigurationUserGroupId = userGroup });
                    db.AllServerUsers.Add(new AllServerUsers { ServerGuid = server, UserId = user, UserName = "user" + user, Email = "user" + user + "@example.com" });
                }
                db.SaveChanges();
            }

            // User 1 comes in through the group and user 3 through direct access. User 2 appears
            // once despite having both routes. User 4 drops out because it has no user group or
            // user row, and user 5 because its access is to another branch.
            Assert.Equal(new[] { (1L, "user1", "user1@example.com", true), (2L, "user2", "user2@example.com", false), (3L, "user3", "user3@example.com", false) },
                CentralServer_VerificationSite.GetSiteUserList(site, server).OrderBy(u => u.Id).Select(u => (u.Id, u.Username, u.Email, u.Usergroup.IsAdmin)));
        }
    }
}

/*
 * Tests the rule, rule engine action, event, event period and notification repositories against
 * the RetailCamControlPanel database. Each test creates parent rows first, adds children that
 * point at their Ids, upserts with the stored Id and checks the result through a new repository
 * instance, then deletes children before parents. Names carry a per-run GUID, and the notification
 * test uses a large random user Id, so queries match only this run's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using FensaTix.Repository.RetailCamControlPanel;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Rules with their rule engine actions, events with their periods, and notifications,
    /// through the repositories over RetailCamControlPanel pointed at MariaDB.
    /// </summary>
    public class NotificationsRulesEventsTests
    {
        /// <summary>
        /// xUnit builds one instance per test, so the configuration and EnsureCreated run before
        /// every test. The context is disposed when the constructor ends.
        /// </summary>
        public NotificationsRulesEventsTests()
        {
            TestEnvironment.UseShippedConfig();
            using var db = new RetailCamControlPanelContext();
            db.Database.EnsureCreated();
        }

        [Fact]
        public void RulesAndActions_CreateQueryUpsertDelete()
        {
            var tag = Guid.NewGuid().ToString("N");
            // CreateAndReturnId yields the generated key, which the actions below use as RuleId.
            var ruleId = new RulesRepository().CreateAndReturnId(new Rules { Name = "Door " + tag, RuleType = 1, IsActive = true, CompanyId = 7, CreatedUtcDateTime = new DateTime(2024, 5, 6), Application = "Alert" });
            Assert.True(ruleId > 0);
            var actionRepo = new RuleEngineActionsRepository();
            var mailId = actionRepo.CreateAndReturnId(new RuleEngineActions { Gateway = 1, Payload = "mail", RuleId = ruleId });
            // The returned entity is not kept; this second action is found later through its
            // RuleId.
            actionRepo.CreateAndReturnEntity(new RuleEngineActions { Gateway = 2, Payload = "sms", RuleId = ruleId });

            // Upsert by Id from another instance overwrites every scalar of the stored rule.
            new RulesRepository().Upsert(new Rules { Id = ruleId, Name = "Gate " + tag, RuleType = 2, IsActive = false, CompanyId = 7, CreatedUtcDateTime = new DateTime(2024, 5, 7) });
            var rules = new RulesRepository();
            var rule = rules.GetOneById(ruleId);
            // Application comes back null because the upserted rule left it unset, so the Upsert
            // writes unset values too.
            Assert.Equal(("Gate " + tag, 2, false, (string)null), (rule.Name, rule.RuleType, rule.IsActive, rule.Application));
            // No row keeps the old name, so the Upsert replaced the rule rather than adding one.
            Assert.Empty(rules.GetWhere(x => x.Name == "Door " + tag));

            // An action with an Id not stored yet goes through Create; a stored Id is updated.
            actionRepo.Upsert(new RuleEngineActions { Id = mailId, Gateway = 3, Payload = "push", RuleId = ruleId });
            actionRepo.Upsert(new RuleEngineActions { Gateway = 4, Payload = "hook", RuleId = ruleId });
            // Sorting by Id puts the rows in creation order: mail, now changed to push, then sms,
            // then the new hook with the highest Id.
            var actions = new RuleEngineActionsRepository().GetWhere(x => x.RuleId == ruleId).OrderBy(x => x.Id).ToList();
            Assert.Equal(new[] { "push", "sms", "hook" }, actions.Select(x => x.Payload));

            // Actions are deleted before their rule.
            foreach (var action in actionRepo.GetWhere(x => x.RuleId == ruleId)) actionRepo.Delete(action);
            rules.Delete(rule);
            Assert.Null(new RulesRepository().GetOneById(ruleId));
            Assert.Empty(new RuleEngineActionsRepository().GetWhere(x => x.RuleId == ruleId));
        }

        [Fact]
        public void EventsAndPeriods_CreateUpsertBulkUpdateDelete()
        {
            var tag = Guid.NewGuid().ToString("N");
            var day = new DateTime(2024, 5, 6);
            var events = new EventRepository();
            // The value returned by Create is used as the new event's Id, both as EventId for the
            // periods and in the lookups below.
            var eventId = events.Create(new Events { Name = "Sale " + tag, EventType = 1, EventStartDate = day, EventEndDate = day.AddDays(3), EvaluationStartDate = day, EvaluationEndDate = day.AddDays(7), CompanyId = 7, CreatedUserId = 1, CreatedDateTime = day });
            var periodRepo = new EventPeriodRepository();
            periodRepo.BulkCreate(new List<EventPeriods>
            {
                new EventPeriods { EventId = eventId, EventStartDate = day, EventEndDate = day.AddDays(1) },
                new EventPeriods { EventId = eventId, EventStartDate = day.AddDays(2), EventEndDate = day.AddDays(3) }
            });
            Assert.Equal(2, new EventPeriodRepository().GetWhere(x => x.EventId == eventId).Count);

            // Upsert by Id rewrites the stored event (its save follows the commit).
            new EventRepository().Upsert(new Events { Id = eventId, Name = "Fair " + tag, EventType = 2, EventStartDate = day, EventEndDate = day.AddDays(4), EvaluationStartDate = day, EvaluationEndDate = day.AddDays(8), CompanyId = 7, CreatedUserId = 1, CreatedDateTime = day });
            // A second repository type reads the same row by Id.
            var stored = new RCCP_EventRepository().GetOneById(eventId);
            Assert.Equal(("Fair " + tag, day.AddDays(4)), (stored.Name, stored.EventEndDate));

            // BulkUpdate marks the detached list modified and writes it through BulkSaveChanges.
            stored.IsDeleted = true;
            new RCCP_EventRepository().BulkUpdate(new List<Events> { stored });
            // The flag is read back through EventRepository, the other repository over Events.
            Assert.True(new EventRepository().GetOneById(eventId).IsDeleted);

            // Periods are removed before their event.
            periodRepo.BulkDelete(periodRepo.GetWhere(x => x.EventId == eventId));
            events.Delete(events.GetOneById(eventId));
            Assert.Empty(new EventPeriodRepository().GetWhere(x => x.EventId == eventId));
            Assert.Null(new RCCP_EventRepository().GetOneById(eventId));
        }

        [Fact]
        public void NotificationUpsert_InsertsUnderNewGuidThenUpdatesThatRow()
        {
            // The hash of a new Guid varies from run to run. Abs plus one billion gives a positive
            // user Id, so GetManyByUserId finds only this test's row; a hash of -5 becomes
            // 1000000005.
            var userId = Math.Abs(Guid.NewGuid().GetHashCode()) + 1_000_000_000L;
            var sent = new DateTime(2024, 5, 6, 9, 0, 0);
            // With Id set to Guid.Empty, Upsert takes the insert path and writes the new Guid back
            // into note, which the next assertion checks.
            var note = new Notifications { Id = Guid.Empty, MessageContent = "Door open", NotificationDateTime = sent, NotificationType = 1, UserId = userId };
            var repo = new NotificationRepository();
            repo.Upsert(note);
            Assert.NotEqual(Guid.Empty, note.Id);

            new NotificationRepository().Upsert(new Notifications { Id = note.Id, MessageContent = "Door open", NotificationDateTime = sent, NotificationType = 1, UserId = userId, ReadDateTime = sent.AddHours(1) });
            var stored = new NotificationRepository().GetManyByUserId(userId).Single();
            Assert.Equal((note.Id, sent.AddHours(1)), (stored.Id, stored.ReadDateTime));
            // Of the two Ids only note.Id is stored, so GetMany returns exactly one row; the
            // unknown Id is skipped without an error.
            Assert.Single(new NotificationRepository().GetMany(new List<Guid> { note.Id, Guid.NewGuid() }));
        }
    }
}

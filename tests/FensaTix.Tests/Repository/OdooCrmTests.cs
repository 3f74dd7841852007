/*
 * Tests the Odoo to-do list repository and its project delivery relation repository against
 * OdooContext. A to-do is created, upserted by Id, bulk updated, linked to two deliveries and
 * deleted. Its Name holds a per-run GUID tag so that lookups find only this run's row, and the
 * relations are deleted before the to-do they reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.Odoo;
using FensaTix.Repository.Odoo;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Odoo CRM to-do lists (upsert by Id, bulk save) and their project delivery
    /// relations through the Odoo_* repositories on OdooContext/PostgreSQL.
    /// </summary>
    public class OdooCrmTests
    {
        public OdooCrmTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void OdooRepositories_TodoUpsertBulkSaveRelationsDelete()
        {
            var tag = "Todo " + Guid.NewGuid().ToString("N");
            // Kind is set to Utc explicitly; the stored DateAction is later compared with this
            // value plus one day.
            var when = new DateTime(2024, 8, 5, 9, 0, 0, DateTimeKind.Utc);

            var todos = new Odoo_CrmLeadTodolistRepository();
            var todo = todos.CreateAndReturnEntity(new CrmLeadTodolist { Name = tag, DateAction = when, Hours = 1.5f, TodolistPriority = "1", CrmLeadId = 42 });
            Assert.True(todo.Id > 0);

            // Upsert finds the row by Id and overwrites it in full.
            var upserted = todos.Upsert(new CrmLeadTodolist { Id = todo.Id, Name = tag, DateAction = when.AddDays(1), Hours = 3f, TodolistPriority = "2", CrmLeadId = 42, Assignee = 8 });
            // Upsert returns the saved entity, and its Id is the one it was given.
            Assert.Equal(todo.Id, upserted.Id);

            var stored = todos.GetWhere(x => x.Name == tag).Single();
            Assert.Equal((when.AddDays(1), 3f, "2", 8L), (stored.DateAction.Value, stored.Hours, stored.TodolistPriority, stored.Assignee.Value));

            // BulkUpdate marks every property modified and saves through BulkSaveChanges: fields
            // left unset on the passed entity are written too.
            todos.BulkUpdate(new List<CrmLeadTodolist> { new CrmLeadTodolist { Id = todo.Id, Name = tag, Comment = "reviewed", Reviewed = true } });
            var reviewed = new Odoo_CrmLeadTodolistRepository().GetWhere(x => x.Id == todo.Id).Single();
            // Hours is 0 and DateAction and CrmLeadId are null: the fields left unset here
            // replaced the values written by Upsert.
            Assert.Equal(("reviewed", true, 0f, (DateTime?)null, (long?)null), (reviewed.Comment, reviewed.Reviewed, reviewed.Hours, reviewed.DateAction, reviewed.CrmLeadId));

            var relations = new Odoo_CrmLeadTodolistCrmProjectDeliveryRelCrmProjectDeliveryRelRepository();
            // One relation is made through Create and one through CreateAndReturnEntity, so both
            // creation paths are covered. The delivery Ids 501 and 502 are fixed values that the
            // sort below relies on.
            relations.Create(new CrmLeadTodolistCrmProjectDeliveryRel { CrmLeadTodolistId = todo.Id, CrmProjectDeliveryId = 501 });
            relations.CreateAndReturnEntity(new CrmLeadTodolistCrmProjectDeliveryRel { CrmLeadTodolistId = todo.Id, CrmProjectDeliveryId = 502 });
            var links = relations.GetWhere(x => x.CrmLeadTodolistId == todo.Id).OrderBy(x => x.CrmProjectDeliveryId).ToList();
            Assert.Equal(new long[] { 501, 502 }, links.Select(x => x.CrmProjectDeliveryId));

            links.ForEach(relations.Delete);
            // reviewed is the row read after BulkUpdate, and it is the entity passed to Delete.
            todos.Delete(reviewed);
            Assert.Empty(relations.GetWhere(x => x.CrmLeadTodolistId == todo.Id));
            Assert.Empty(new Odoo_CrmLeadTodolistRepository().GetWhere(x => x.Name == tag));
        }
    }
}

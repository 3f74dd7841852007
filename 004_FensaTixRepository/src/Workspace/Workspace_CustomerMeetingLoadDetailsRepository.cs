/*
 * Keeps one CustomerMeetingLoadDetails row per calendar id in the Workspace database, through one
 * WorkspaceContext created with the repository and shared by its methods. Upsert finds the row by
 * CalendarId and either inserts the given object or copies all its values onto the tracked row,
 * keeping the stored Id. GetOne reads a row back by the same key.
 */
using FensaTix.Database.Workspace;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_CustomerMeetingLoadDetailsRepository
    {
        private readonly WorkspaceContext db;

        public Workspace_CustomerMeetingLoadDetailsRepository()
        {
            this.db = new WorkspaceContext();
        }

        private void Create(FensaTix.Database.Workspace.CustomerMeetingLoadDetails entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            this.db.CustomerMeetingLoadDetails.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        private void Update(CustomerMeetingLoadDetails existingEntity, CustomerMeetingLoadDetails newEntity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // Copying the stored Id into newEntity keeps the key unchanged when SetValues copies
            // every property across.
            newEntity.Id = existingEntity.Id;
            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            this.db.SaveChanges();
        }

        public void Upsert(CustomerMeetingLoadDetails newEntity)
        {
            // CalendarId is the match key, so two objects with the same CalendarId update one row
            // whatever their Ids.
            var entity = this.db.CustomerMeetingLoadDetails.FirstOrDefault(x => x.CalendarId == newEntity.CalendarId);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

        public CustomerMeetingLoadDetails GetOne(string calendarId)
        {
            // Gives null when no row has this id, and otherwise the first matching row the
            // database returns.
            return this.db.CustomerMeetingLoadDetails.Where(w => w.CalendarId == calendarId).FirstOrDefault();
        }
    }
}

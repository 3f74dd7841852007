/*
 * Stores AccuracyInternalRemarks rows in the Workspace database through one WorkspaceContext that
 * is created with the repository and shared by all its methods. Upsert matches by Id and either
 * inserts the object or copies all of its values onto the tracked row. Reads filter by company
 * serial or by any caller expression. BulkCreate adds a list and saves it with BulkSaveChanges.
 */
using FensaTix.Database.Workspace;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_AccuracyInternalRemarksRepository
    {
        private readonly WorkspaceContext db;
        public Workspace_AccuracyInternalRemarksRepository()
        {
            this.db = new WorkspaceContext();
        }

        public void Create(AccuracyInternalRemarks entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            this.db.AccuracyInternalRemarks.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        private void Update(AccuracyInternalRemarks existingEntity, AccuracyInternalRemarks newEntity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // With Id copied first, SetValues writes the same key back, so only non-key properties
            // change; every other matching property is copied, nulls included.
            newEntity.Id = existingEntity.Id;
            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            this.db.SaveChanges();
        }

        public void Upsert(AccuracyInternalRemarks newEntity)
        {
            // An Id that matches no row, such as a new object's default, sends the object to
            // Create.
            var entity = this.db.AccuracyInternalRemarks.FirstOrDefault(x => x.Id == newEntity.Id);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

        public System.Collections.Generic.List<AccuracyInternalRemarks> GetAllByCompanySerial(string companySerial)
        {
            // Exact match on the serial; gives an empty list, not null, when no row has it.
            return this.db.AccuracyInternalRemarks.Where(w => w.CompanySerial == companySerial).ToList();
        }

        public System.Collections.Generic.List<AccuracyInternalRemarks> GetWhere(Expression<Func<AccuracyInternalRemarks, bool>> @where)
        {
            return this.db.AccuracyInternalRemarks.Where(where).ToList();
        }

        public void BulkCreate(System.Collections.Generic.List<AccuracyInternalRemarks> entity)
        {
            // AddRange only marks the items for insert in the shared context; nothing is written
            // until BulkSaveChanges.
            this.db.AccuracyInternalRemarks.AddRange(entity);
            db.BulkSaveChanges();
        }
    }
}

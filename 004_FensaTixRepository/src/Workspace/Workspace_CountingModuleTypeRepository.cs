/*
 * Manages CountingModuleType rows in the Workspace database. Most methods share one
 * WorkspaceContext created with the repository, and most writes run in their own transaction,
 * committed after SaveChanges succeeds. GetAll alone opens and disposes a separate context, so the
 * rows it returns are not tracked by the shared one. Upsert chooses Create or the private Update
 * by Id.
 */
using FensaTix.Database.Workspace;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_CountingModuleTypeRepository
    {
        /// <summary>
        /// Shared by every method except GetAll; rows returned by GetWhere are tracked here, so
        /// they can be passed straight to Delete or DeleteRange.
        /// </summary>
        private readonly WorkspaceContext db;

        public Workspace_CountingModuleTypeRepository()
        {
            this.db = new WorkspaceContext();
        }

        private void Update(CountingModuleType existingEntity, CountingModuleType newEntity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            // Saving before Commit keeps the write inside the transaction; if SaveChanges throws,
            // disposing the uncommitted transaction at method exit rolls it back.
            this.db.SaveChanges();
            transaction.Commit();
        }

        public System.Collections.Generic.List<CountingModuleType> GetWhere(Expression<Func<CountingModuleType, bool>> where)
        {
            return this.db.CountingModuleType.Where(where).ToList();
        }

        public System.Collections.Generic.List<CountingModuleType> GetAll()
        {
            System.Collections.Generic.List<CountingModuleType> result = new System.Collections.Generic.List<CountingModuleType>();

            // A local context rather than the shared field, so the returned rows are detached from
            // the repository's context.
            using (var db = new WorkspaceContext())
            {
                result = db.CountingModuleType.ToList();
            }

            return result;
        }

        public void Create(CountingModuleType entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            this.db.CountingModuleType.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void CreateRange(System.Collections.Generic.List<CountingModuleType> entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // All items go in one SaveChanges under one transaction, so either every row is
            // inserted or none is; an empty list commits with no writes.
            this.db.CountingModuleType.AddRange(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void DeleteRange(System.Collections.Generic.List<CountingModuleType> entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // Items the shared context does not track, such as those from GetAll, are attached and
            // marked deleted, so only their keys need to be set.
            this.db.CountingModuleType.RemoveRange(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public void Upsert(CountingModuleType newEntity)
        {
            // Match is by Id only; an Id with no row takes the Create branch.
            var entity = this.db.CountingModuleType.FirstOrDefault(x => newEntity.Id == x.Id);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

        public void Delete(CountingModuleType entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // Removal and save share the transaction, so a failure in SaveChanges leaves the row
            // in place.
            this.db.CountingModuleType.Remove(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }
    }
}

/*
 * Keeps call-centre rows identified by the pair of CallType and OpportunityId. Upsert looks that
 * pair up and either inserts the new entity or copies its values onto the stored row, and
 * DeleteData removes the stored row that matches the pair. All methods share the context made in
 * the constructor, so the row found by a lookup is the same tracked instance that is later written
 * or removed. Create and Update are private and reached only through Upsert.
 */
#region NameSpaces...
using FensaTix.Database.Workspace;
using System.Collections.Generic;
using System.Linq;
#endregion NameSpaces...
using System.Linq.Expressions;
using System.Transactions;
using System;
using FensaTix.Utility;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_FensaTixCallCentreRepository
    {
        #region Constructor...
        /// <summary>
        /// Shared by every method, so entities read here stay tracked for later writes on this
        /// instance.
        /// </summary>
        private readonly WorkspaceContext db;

        public Workspace_FensaTixCallCentreRepository()
        {
            db = new WorkspaceContext();
        }
        #endregion Constructor...

        #region Private Members...

        #region One Operations...
        private void Create(FensaTixCallCentre entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FensaTixCallCentre.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void Delete(FensaTixCallCentre entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.FensaTixCallCentre.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        /// <summary>
        /// SetValues copies the values of same-named properties from newEntity onto the tracked
        /// row. The change tracker marks only the properties that differ as modified, so
        /// SaveChanges updates just those columns.
        /// </summary>
        private void Update(FensaTixCallCentre existingEntity, FensaTixCallCentre newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
        #endregion One Operations...
        #endregion Private Members...

        public void Upsert(FensaTixCallCentre newEntity)
        {
            // FirstOrDefault takes the first row that matches both values. If several rows share
            // the pair, only that one is updated.
            var entity = db.FensaTixCallCentre.FirstOrDefault(x => x.CallType == newEntity.CallType && x.OpportunityId == newEntity.OpportunityId);

            //entity is null then just create the entity
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                //else update exiting entity;
                Update(entity, newEntity);
            }
        }
        public List<FensaTixCallCentre> GetWhere(Expression<Func<FensaTixCallCentre, bool>> where)
        {
            return db.FensaTixCallCentre.Where(where).ToList();
        }
        /// <summary>
        /// Checks that a row with the same CallType and OpportunityId exists before deleting. The
        /// row that was found is the one removed.
        /// </summary>
        public void DeleteData(FensaTixCallCentre entity)
        {
            // The lookup runs on the shared context, so the instance handed to Delete is tracked
            // and is removed by its key.
            var entitystat = db.FensaTixCallCentre.FirstOrDefault(x => x.CallType == entity.CallType && x.OpportunityId == entity.OpportunityId);
            if (entitystat != null)
                Delete(entitystat);
        }


    }
}

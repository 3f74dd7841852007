/*
 * Records lead tracking rows keyed by LeadId. Create clears the attempt timestamps whose counters
 * are zero and then inserts. Update copies only chosen fields onto the stored row rather than all
 * values. Upsert picks between them by looking up LeadId on the context that all methods share,
 * and GetOneById does the same lookup and returns its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using FensaTix.Database.Workspace;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_LeadTrackerRepository
    {
        #region one entity members
        private readonly WorkspaceContext db;
        public Workspace_LeadTrackerRepository()
        {
            db = new WorkspaceContext();
        }
        public void Create(LeadTracker entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // A zero counter means no attempt has been made, so any timestamp the caller set is
            // dropped before the insert. For example, CallAttempt 0 with CallAttemptDateTime set
            // saves a null time.
            if (entity.CallAttempt == 0)
                entity.CallAttemptDateTime = null;
            if (entity.SecondEmailAttempt == 0)
                entity.SecondEmailAttemptDateTime = null;
            db.LeadTracker.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public LeadTracker CreateAndReturnEntity(LeadTracker entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(LeadTracker existingEntity, LeadTracker newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Assigning into CurrentValues changes the tracked row in place. Only the fields set
            // below are touched, and every other property of newEntity is ignored.
            var values=db.Entry(existingEntity).CurrentValues;
            // The time is replaced only when the counter changes. If the counts are equal, a new
            // SecondEmailAttemptDateTime is not saved. Example: stored 1 and new 2 copies both
            // counter and time; new 0 sets the counter to 0 and the time to null.
            if (newEntity.SecondEmailAttempt!=existingEntity.SecondEmailAttempt)
            {
                values["SecondEmailAttempt"] = newEntity.SecondEmailAttempt;
                if (newEntity.SecondEmailAttempt != 0)
                    values["SecondEmailAttemptDateTime"] = newEntity.SecondEmailAttemptDateTime;
                else
                    values["SecondEmailAttemptDateTime"] = null;
            }
            // Same rule as the email counter: an unchanged CallAttempt leaves CallAttemptDateTime
            // as stored.
            if (newEntity.CallAttempt != existingEntity.CallAttempt)
            {
                values["CallAttempt"] = newEntity.CallAttempt;
                if (newEntity.CallAttempt != 0)
                    values["CallAttemptDateTime"] = newEntity.CallAttemptDateTime;
                else
                    values["CallAttemptDateTime"] = null;
            }

            // These two are copied on every update, whether or not they differ.
            values["CallAssignee"] = newEntity.CallAssignee;
            values["Category"] = newEntity.Category;

            transaction.Commit();
            db.SaveChanges();
        }

        #endregion one entity members

        public void Upsert(LeadTracker newEntity)
        {
            var entity = db.LeadTracker.FirstOrDefault(x => x.LeadId == newEntity.LeadId);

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
        public List<LeadTracker> GetWhere(Expression<Func<LeadTracker, bool>> where)
        {
            return db.LeadTracker.Where(where).ToList();
        }
        /// <summary>
        /// Returns null when no lead has that id.
        /// </summary>
        public LeadTracker GetOneById(long leadId)
        {
            var oLead= db.LeadTracker.FirstOrDefault(lead=> lead.LeadId== leadId);
            return oLead;
        }
    }
}

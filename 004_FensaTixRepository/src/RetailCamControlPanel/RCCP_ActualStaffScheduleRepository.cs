/*
 * Reads and writes ActualStaffSchedules rows through the single EF Core context held in the field.
 * Create, Update, Delete, BulkCreate and BulkDelete each open a database transaction, call
 * SaveChanges and commit. On failure they rethrow a plain Exception whose message carries the
 * original exception's full text. Create and Update also detach the entity involved. BulkUpdate
 * and Upsert first query for an existing row and then call Create or Update, so each item gets its
 * own transaction rather than one covering the whole call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;


namespace FensaTix.Repository.RetailCamControlPanel
{
    /// <summary>
    /// One context is created per repository instance and reused by every method, so tracked
    /// entities and any failed deletes or bulk creates stay in it for the repository's lifetime.
    /// </summary>
    public class RCCP_ActualStaffScheduleRepository
    {
        /// <summary>
        /// Entities returned by GetAll and GetWhere stay tracked here, so one of them can be passed
        /// straight to Update or Delete without being attached first.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public RCCP_ActualStaffScheduleRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Loads the whole table into memory. Every returned row is then tracked by the shared
        /// context.
        /// </summary>
        public List<ActualStaffSchedules> GetAll()
        {
            return db.ActualStaffSchedules.ToList();
        }

        /// <summary>
        /// Because the filter is an expression tree, EF Core can turn it into the SQL WHERE clause
        /// instead of filtering rows in memory.
        /// </summary>
        public List<ActualStaffSchedules> GetWhere(Expression<Func<ActualStaffSchedules, bool>> where)
        {
            return db.ActualStaffSchedules.Where(where).ToList();
        }

        public ActualStaffSchedules Create(ActualStaffSchedules entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                try
                {
                    // retVal.Entity is the same instance that was passed in. SaveChanges writes
                    // any store-generated values, such as the key, back onto it.
                    var retVal = db.ActualStaffSchedules.Add(entity);
                    db.SaveChanges();
                    transaction.Commit();
                    return retVal.Entity;
                }
                catch (Exception ex)
                {
                    transaction.Dispose();
                    // Detaching removes the failed Added entry from the shared context. Without
                    // this, the next SaveChanges on this repository would try to insert the row
                    // again.
                    if (entity != null) db.Entry(entity).State = Microsoft.EntityFrameworkCore.EntityState.Detached;
                    throw new Exception("ActualStaffSchedule Creation Failed: " + ex.ToString());
                }
            }
        }

        public ActualStaffSchedules Update(ActualStaffSchedules existingEntity, ActualStaffSchedules newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                try
                {
                    // Copying the key first means SetValues leaves the tracked entity's primary
                    // key unchanged. EF Core rejects a changed key on a tracked entity. This also
                    // overwrites the caller's newEntity.Id.
                    newEntity.Id = existingEntity.Id;
                    // SetValues copies scalar property values onto the tracked row and marks only
                    // the changed ones as modified. Navigation properties are not copied.
                    db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                    db.SaveChanges();
                    transaction.Commit();
                    // Returns the caller's object, not the tracked existingEntity, so later edits
                    // to the result are not tracked.
                    return newEntity;
                }
                catch (Exception ex)
                {
                    transaction.Dispose();
                    // Detaching drops the pending modifications. The next query through this
                    // context then reloads the row from the database instead of returning the
                    // altered instance.
                    if (existingEntity != null) db.Entry(existingEntity).State = Microsoft.EntityFrameworkCore.EntityState.Detached;
                    throw new Exception("ActualStaffSchedule Update Failed: " + ex.ToString());
                }
            }
        }

        public void Delete(ActualStaffSchedules entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                try
                {
                    // Remove attaches an untracked entity and marks it Deleted by key. If no row
                    // matches, SaveChanges affects no rows and throws.
                    db.ActualStaffSchedules.Remove(entity);
                    db.SaveChanges();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Dispose();
                    throw new Exception("ActualStaffSchedule Delete Failed: " + ex.ToString());
                }
            }
        }

        public void BulkCreate(List<ActualStaffSchedules> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                try
                {
                    // All rows go in one SaveChanges inside one transaction, so either the whole
                    // list is inserted or none of it is.
                    db.ActualStaffSchedules.AddRange(entity);
                    db.SaveChanges();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Dispose();
                    throw new Exception("ActualStaffSchedule Bulk Creation Failed: " + ex.ToString());
                }
            }
        }

        public void BulkUpdate(List<ActualStaffSchedules> entityList)
        {
            try
            {
                foreach (var entity in entityList)
                {
                    // Each item runs Update in its own transaction, so items written before a
                    // failure stay committed. An item whose Id has no row is skipped.
                    var toBeCorrectedEntity = db.ActualStaffSchedules.FirstOrDefault(x => entity.Id == x.Id);
                    if (toBeCorrectedEntity == null)
                    {
                        continue;
                    }
                    // A failure inside Update is wrapped again below. For example, the message
                    // would read "ActualStaffSchedule Bulk Update Failed: System.Exception:
                    // ActualStaffSchedule Update Failed: …".
                    Update(toBeCorrectedEntity, entity);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ActualStaffSchedule Bulk Update Failed: " + ex.ToString());
            }
        }

        public void BulkDelete(List<ActualStaffSchedules> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                try
                {
                    db.ActualStaffSchedules.RemoveRange(entity);
                    db.SaveChanges();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Dispose();
                    throw new Exception("ActualStaffSchedule Bulk Deletion Failed: " + ex.ToString());
                }
            }
        }

        public void Upsert(ActualStaffSchedules newEntity)
        {
            // Rows match on company, staff, site and type, and on the calendar day of
            // StartDateTime with the time ignored. So a row starting at 09:00 matches a new one
            // starting at 17:00 on the same day. If several rows match, FirstOrDefault picks one
            // without any ordering.
            var existingEntity = db.ActualStaffSchedules.FirstOrDefault(
                x => x.CompanyId == newEntity.CompanyId
                && x.StaffId == newEntity.StaffId
                && x.SiteId == newEntity.SiteId
                && x.StartDateTime.Date == newEntity.StartDateTime.Date
                && x.Type == newEntity.Type);
            // On a match, Update copies every scalar value from newEntity, including its
            // StartDateTime, onto the existing row and gives newEntity the existing row's Id.
            if (existingEntity == null)    Create(newEntity);
            else Update(existingEntity,newEntity);
        }
    }
}

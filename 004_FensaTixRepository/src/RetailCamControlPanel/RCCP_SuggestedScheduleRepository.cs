/*
 * Keeps SuggestedSchedules rows in step with the database through a RetailCamControlPanelContext
 * made once per repository instance and shared by every method, so rows read here stay tracked and
 * can be handed back to Update or Delete. Each write wraps one SaveChanges in a transaction that
 * is committed on success or disposed uncommitted on failure. After a failure it throws a new
 * Exception carrying the original's full text. Upsert and BulkUpdate look up the stored row and
 * then call Create or Update, each of which runs its own transaction.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using FensaTix.Database.RetailCamControlPanel;
#endregion
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_SuggestedScheduleRepository
    {
        #region Configurations
        /// <summary>
        /// Shared by all methods for the repository's lifetime, so entities read in one call remain
        /// tracked for later Update or Delete calls.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public RCCP_SuggestedScheduleRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }
        #endregion
        #region General Methods
        public List<FensaTix.Database.RetailCamControlPanel.SuggestedSchedules> GetAll()
        {
            var results = db.SuggestedSchedules.ToList();

            return results;
        }

        public List<FensaTix.Database.RetailCamControlPanel.SuggestedSchedules> GetWhere(Expression<Func<FensaTix.Database.RetailCamControlPanel.SuggestedSchedules, bool>> where)
        {
            // The expression is translated to SQL by Entity Framework; the list is empty when no
            // row matches.
            var results = db.SuggestedSchedules.Where(where).ToList();

            return results;
        }

        public FensaTix.Database.RetailCamControlPanel.SuggestedSchedules Create(FensaTix.Database.RetailCamControlPanel.SuggestedSchedules entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                var newEntity = this.db.SuggestedSchedules.Add(entity);
                this.db.SaveChanges();
                transaction.Commit();

                return newEntity.Entity;
            }
            catch (Exception e)
            {
                transaction.Dispose();
                // Without detaching, the entity would stay in the Added state and the next
                // SaveChanges on this shared context would try to insert it again.
                this.db.Entry(entity).State = EntityState.Detached;
                throw new Exception("SuggestedSchedule Creation Failed: " + e.ToString());
            }
        }

        public FensaTix.Database.RetailCamControlPanel.SuggestedSchedules Update(FensaTix.Database.RetailCamControlPanel.SuggestedSchedules existingEntity, FensaTix.Database.RetailCamControlPanel.SuggestedSchedules newEntity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                // Setting the incoming Id to the stored one keeps SetValues from altering the
                // tracked row's key; all other same-named properties of newEntity replace the
                // stored values. existingEntity has to be tracked by this context, as rows found
                // by BulkUpdate and Upsert are.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();

                // Returns the caller's object, now holding the stored Id, not the tracked row.
                return newEntity;
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("SuggestedSchedule Update Failed: " + e.ToString());
            }
        }

        public void Delete(FensaTix.Database.RetailCamControlPanel.SuggestedSchedules entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                this.db.SuggestedSchedules.Remove(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("SuggestedSchedule Delete Failed: " + e.ToString());
            }
        }

        public void BulkCreate(List<FensaTix.Database.RetailCamControlPanel.SuggestedSchedules> entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                this.db.SuggestedSchedules.AddRange(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("SuggestedSchedule Bulk Creation Failed: " + e.ToString());
            }
        }
        public void BulkUpdate(List<FensaTix.Database.RetailCamControlPanel.SuggestedSchedules> entityList)
        {
            // Every item is saved by Update in its own transaction, so a failure keeps the items
            // already updated and stops before the remaining ones.
            try
            {
                foreach (var entity in entityList)
                {
                    // An item whose Id has no stored row is skipped.
                    var currentEntity = db.SuggestedSchedules.FirstOrDefault(x => entity.Id == x.Id);
                    if (currentEntity == null)
                    {
                        continue;
                    }

                    this.Update(currentEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("SuggestedSchedule Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<FensaTix.Database.RetailCamControlPanel.SuggestedSchedules> entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                // RemoveRange marks every listed entity for deletion, attaching any not yet
                // tracked, and the single SaveChanges in the transaction deletes them all or, on
                // failure, none.
                this.db.SuggestedSchedules.RemoveRange(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("SuggestedSchedule Bulk Deletion Failed: " + e.ToString());
            }
        }

        public void Upsert(FensaTix.Database.RetailCamControlPanel.SuggestedSchedules newEntity)
        {
            // A schedule counts as the same when StaffId and Type match and both start on the same
            // calendar day, whatever the time. With equal StaffId and Type, a stored 08:00 start
            // and an incoming 17:00 start on that day match, and the update replaces the stored
            // start with 17:00. The incoming Id plays no part in the match.
            var currentEntity = db.SuggestedSchedules.FirstOrDefault(x => x.StaffId == newEntity.StaffId && x.StartDateTime.Date == newEntity.StartDateTime.Date && x.Type == newEntity.Type);

            if (currentEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(currentEntity, newEntity);
            }
        }
        #endregion
    }
}

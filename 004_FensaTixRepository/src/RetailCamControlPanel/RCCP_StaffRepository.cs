/*
 * Reads and writes Staffs rows through one RetailCamControlPanelContext that each repository
 * instance creates and keeps. Every row returned by GetAll and GetWhere, or found by the lookups
 * in BulkUpdate and Upsert, stays tracked by that context and can be passed back to Update or
 * Delete. Each write wraps a single SaveChanges in a database transaction and commits it on
 * success. On failure it disposes the transaction uncommitted and throws a new Exception whose
 * message holds the full text of the original. Upsert and BulkUpdate first find the stored row and
 * then hand off to Create or Update.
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
    public class RCCP_StaffRepository
    {
        #region Configurations
        /// <summary>
        /// Lives as long as the repository and is shared by all its methods, so tracked entities
        /// and pending changes carry over from one call to the next.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public RCCP_StaffRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }
        #endregion
        #region General Methods
        public List<FensaTix.Database.RetailCamControlPanel.Staffs> GetAll()
        {
            var results = db.Staffs.ToList();

            return results;
        }

        public List<FensaTix.Database.RetailCamControlPanel.Staffs> GetWhere(Expression<Func<FensaTix.Database.RetailCamControlPanel.Staffs, bool>> where)
        {
            // Entity Framework translates the expression to SQL, so it may only use members the
            // provider can translate; the list is empty when nothing matches.
            var results = db.Staffs.Where(where).ToList();

            return results;
        }

        public FensaTix.Database.RetailCamControlPanel.Staffs Create(FensaTix.Database.RetailCamControlPanel.Staffs entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                var newEntity = this.db.Staffs.Add(entity);
                this.db.SaveChanges();
                transaction.Commit();

                return newEntity.Entity;
            }
            catch (Exception e)
            {
                transaction.Dispose();
                // Detaching takes the failed insert out of the Added state, which would otherwise
                // make the next SaveChanges on this shared context try to insert it again.
                this.db.Entry(entity).State = EntityState.Detached;
                throw new Exception("Staff Creation Failed: " + e.ToString());
            }
        }

        public FensaTix.Database.RetailCamControlPanel.Staffs Update(FensaTix.Database.RetailCamControlPanel.Staffs existingEntity, FensaTix.Database.RetailCamControlPanel.Staffs newEntity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                // Copying the stored key onto the incoming object first stops SetValues from
                // changing the primary key of the tracked row, while every other property
                // newEntity shares by name overwrites the stored value. existingEntity must be
                // tracked by this context, as the rows found by BulkUpdate and Upsert are.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();

                // The caller gets back its own object, now carrying the stored Id, rather than the
                // tracked instance.
                return newEntity;
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("Staff Update Failed: " + e.ToString());
            }
        }

        public void Delete(FensaTix.Database.RetailCamControlPanel.Staffs entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                this.db.Staffs.Remove(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("Staff Delete Failed: " + e.ToString());
            }
        }

        public void BulkCreate(List<FensaTix.Database.RetailCamControlPanel.Staffs> entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                this.db.Staffs.AddRange(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("Staff Bulk Creation Failed: " + e.ToString());
            }
        }
        public void BulkUpdate(List<FensaTix.Database.RetailCamControlPanel.Staffs> entityList)
        {
            // Each item goes through Update, which commits its own transaction, so items handled
            // before a failure stay saved and later items are not tried.
            try
            {
                foreach (var entity in entityList)
                {
                    // An item whose Id has no matching row is skipped.
                    var currentEntity = db.Staffs.FirstOrDefault(x => entity.Id == x.Id);
                    if (currentEntity == null)
                    {
                        continue;
                    }

                    this.Update(currentEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Staff Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<FensaTix.Database.RetailCamControlPanel.Staffs> entity)
        {
            var transaction = db.Database.BeginTransaction();

            try
            {
                this.db.Staffs.RemoveRange(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("Staff Bulk Deletion Failed: " + e.ToString());
            }
        }

        public void Upsert(FensaTix.Database.RetailCamControlPanel.Staffs newEntity)
        {
            // A stored row matches either by Id or by the same EmployeeId, CompanyId and SiteId
            // together. An incoming record whose Id is not stored but whose three ids equal an
            // existing row's updates that row and takes its Id.
            var currentEntity = db.Staffs.FirstOrDefault(x => x.Id == newEntity.Id || (x.EmployeeId == newEntity.EmployeeId && x.CompanyId == newEntity.CompanyId && x.SiteId == newEntity.SiteId));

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

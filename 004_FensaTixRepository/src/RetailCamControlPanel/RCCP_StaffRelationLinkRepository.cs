/*
 * Manages staff relation link rows through the StaffRelationLink set of a context created per
 * repository instance. Create, Update, Delete, BulkCreate and BulkDelete each commit their
 * SaveChanges in a transaction. On failure they dispose it and throw a new Exception prefixed with
 * StaffRelationLink. BulkUpdate reuses Update per row, and Upsert reuses Create or Update after
 * matching on four fields: CompanyId, GranularityId, StaffEmployeeId and GranularityType. Callers
 * therefore identify a link by those four values rather than by Id.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_StaffRelationLinkRepository
    {
        /// <summary>
        /// Shared by every method on the instance, so entities read by GetAll or GetWhere stay
        /// tracked and can be handed back to Update, Delete or BulkDelete.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public RCCP_StaffRelationLinkRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<StaffRelationLinks> GetAll()
        {
            return db.StaffRelationLink.ToList();
        }

        public List<StaffRelationLinks> GetWhere(Expression<Func<StaffRelationLinks, bool>> where)
        {
            return db.StaffRelationLink.Where(where).ToList();
        }

        public StaffRelationLinks Create(StaffRelationLinks entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                var result = db.StaffRelationLink.Add(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
                // Returns the tracked instance, which is the caller's object with any generated Id
                // filled in by SaveChanges.
                return result.Entity;
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("StaffRelationLink Creation Failed: " + e.ToString());
            }
        }

        public StaffRelationLinks Update(StaffRelationLinks existingEntity, StaffRelationLinks newEntity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                // Overwriting newEntity.Id keeps the key column unchanged when SetValues copies
                // every other value across, and it changes the caller's object as a side effect.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                dbContextTransaction.Commit();

                return newEntity;
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("StaffRelationLink Update Failed: " + e.ToString());
            }
        }

        public void Delete(StaffRelationLinks entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.StaffRelationLink.Remove(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("StaffRelationLink Delete Failed: " + e.ToString());
            }
        }


        /// <summary>
        /// This methods will create entry in DB.
        /// </summary>
        public void BulkCreate(List<StaffRelationLinks> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                // AddRange marks every item as added and one SaveChanges inserts them all, so a
                // failure on any item rolls back the whole batch.
                db.StaffRelationLink.AddRange(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("StaffRelationLink Bulk Creation Failed: " + e.ToString());
            }
        }

        /// <summary>
        /// Unlike BulkCreate and BulkDelete, this opens no transaction of its own, so rows updated
        /// before a failing item remain committed.
        /// </summary>
        public void BulkUpdate(List<StaffRelationLinks> entityList)
        {
            try
            {
                foreach (var entity in entityList)
                {
                    // If no row has this Id, the item is skipped and the loop goes on.
                    var newEntity = db.StaffRelationLink.FirstOrDefault(x => entity.Id == x.Id);
                    if (newEntity == null)
                    {
                        continue;
                    }
                    Update(newEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("StaffRelationLink Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<StaffRelationLinks> entity)
        {
            var dbContextTransaction = db.Database.BeginTransaction();
            try
            {
                db.StaffRelationLink.RemoveRange(entity);
                db.SaveChanges();
                dbContextTransaction.Commit();
            }
            catch (Exception e)
            {
                dbContextTransaction.Dispose();
                throw new Exception("StaffRelationLink Bulk Deletion Failed: " + e.ToString());
            }
        }

        public void Upsert(StaffRelationLinks newEntity)
        {
            // Example: a link whose CompanyId 2, StaffEmployeeId 40, GranularityType and
            // GranularityId all match a stored row updates that row. If any one of the four
            // differs, a new row is created.
            var existingEntity = db.StaffRelationLink.FirstOrDefault(x => x.CompanyId == newEntity.CompanyId && x.GranularityId == newEntity.GranularityId && x.StaffEmployeeId == newEntity.StaffEmployeeId && x.GranularityType == newEntity.GranularityType);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
    }
}

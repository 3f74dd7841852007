/*
 * Manages bus trip rows through a single database context that is created with the instance and
 * shared by every method. Each write wraps SaveChanges in its own transaction. On failure it
 * disposes the transaction to roll back and rethrows the cause inside a plain Exception. Update
 * recovers differently from Create: it keeps the failed entity tracked but restores its original
 * values, so the context holds the row as it was last loaded. Upsert finds an existing trip by
 * TripCode rather than by Id, while BulkUpdate matches by Id.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusTripRepository
    {
        private readonly RetailCamControlPanelContext db;

        public RCCP_BusTripRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        public List<BusTrips> GetAll()
        {
            return db.BusTrips.ToList();
        }

        public List<BusTrips> GetWhere(Expression<Func<BusTrips, bool>> where)
        {
            return db.BusTrips.Where(where).ToList();
        }

        public BusTrips Create(BusTrips entity)
        {

            var trans = db.Database.BeginTransaction();
            try
            {
                var returnEntity = db.BusTrips.Add(entity);
                db.SaveChanges();
                trans.Commit();

                return returnEntity.Entity;
            }
            catch (Exception e)
            {
                trans.Dispose();
                // With a null entity, Add throws before anything is tracked, so there is nothing
                // to detach, and calling Entry on null would throw over the original error.
                if (entity != null)
                {
                    db.Entry(entity).State = EntityState.Detached;
                }
                throw new Exception("Bus Trips Creation Failed: " + e.ToString());

            }

        }
        public BusTrips Update(BusTrips existingEntity, BusTrips newEntity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                // The tracked row's key overrides whatever Id newEntity carries. For example, a
                // newEntity with Id 0, as Upsert may pass after matching by TripCode, takes the
                // found row's Id, such as 7, before its values are copied.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                trans.Commit();
                return newEntity;
            }
            catch (Exception e)
            {
                trans.Dispose();
                // Only a Modified entry is rolled back. Its current values are reset from the
                // values loaded from the database and it is marked Unchanged, so a later
                // SaveChanges on this context does not write the failed change.
                if (existingEntity != null && db.Entry(existingEntity).State == EntityState.Modified)
                {
                    db.Entry(existingEntity).CurrentValues.SetValues(db.Entry(existingEntity).OriginalValues);
                    db.Entry(existingEntity).State = EntityState.Unchanged;
                }
                throw new Exception("Bus Trips Update Failed: " + e.ToString());

            }
        }

        public void Delete(BusTrips entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTrips.Remove(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Trips Delete Failed: " + e.ToString());

            }
        }

        public void BulkCreate(List<BusTrips> entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTrips.AddRange(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Trips Bulk Creation Failed: " + e.ToString());

            }
        }

        public void BulkUpdate(List<BusTrips> entityList)
        {
            try
            {
                // Updates commit one at a time, so a failure stops the loop, leaving earlier trips
                // saved and later ones untouched.
                foreach (var entity in entityList)
                {
                    // A trip whose Id is not present in the table is skipped.
                    var existingEntity = db.BusTrips.FirstOrDefault(x => entity.Id == x.Id);
                    if (existingEntity == null)
                    {
                        continue;
                    }
                    Update(existingEntity, entity);
                }                
            }
            catch (Exception e)
            {
                throw new Exception("Bus Trips Bulk Update Failed: " + e.ToString());
            }
        }

        public void BulkDelete(List<BusTrips> entity)
        {
            var trans = db.Database.BeginTransaction();
            try
            {
                db.BusTrips.RemoveRange(entity);
                db.SaveChanges();
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Dispose();
                throw new Exception("Bus Trips Bulk Deletion Failed: " + e.ToString());

            }
        }

        public void Upsert(BusTrips newEntity)
        {

            // Lookup is by TripCode alone. A trip whose code is not stored is created; otherwise
            // Update copies its values over the found row and gives it that row's Id.
            var existingEntity = db.BusTrips.FirstOrDefault(x => x.TripCode == newEntity.TripCode && x.TripCode == newEntity.TripCode);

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

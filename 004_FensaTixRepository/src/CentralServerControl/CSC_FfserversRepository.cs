/*
 * Keeps Ffservers rows in step with incoming data through one RetailCamControlPanelContext created
 * in the constructor. Upsert looks up each item by Id, then either inserts it through Create or
 * copies its values onto the tracked row through Update. BulkUpdate runs Update item by item, and
 * the range methods add or remove a whole list in one save.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_FfserversRepository
    {

        /// <summary>
        /// Every method shares this context, so a row found by a lookup is the same tracked
        /// instance that Update later changes.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public CSC_FfserversRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        private void Update(Ffservers existingEntity, Ffservers newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            // Copying the existing key onto the incoming object stops SetValues from trying to
            // change the tracked row's primary key.
            newEntity.Id = existingEntity.Id;

            // SetValues copies each matching scalar property of the new entity onto the tracked
            // one and marks only the values that differ as modified.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);


            transaction.Commit();

          
            db.SaveChanges();
        }

        public void Create(Ffservers entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.Ffservers.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// All items are added and then written by one SaveChanges inside one transaction, so the
        /// rows are committed together.
        /// </summary>
        public void CreateRange(List<Ffservers> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.Ffservers.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// One query and one save per item; an item whose Id has no row is skipped.
        /// </summary>
        public void BulkUpdate(List<Ffservers> entityList)
        {
            foreach (var entity in entityList)
            {
                var existingEntity = db.Ffservers.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        public void DeleteRange(List<Ffservers> entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.Ffservers.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
            
        }

        public void Upsert(Ffservers newEntity)
        {

            var existingEntity = db.Ffservers.FirstOrDefault(x => x.Id == newEntity.Id);

            //Check Whether ffserver entry exist in the FFserver Repository

            if (existingEntity == null)
            {
                //If not exist then create the record

                Create(newEntity);
            }
            else
            {
                // else update it

                Update(existingEntity, newEntity);
            }
        }

        public List<Ffservers> GetWhere(System.Linq.Expressions.Expression<Func<Ffservers, bool>> whereClause)
        {
            return db.Ffservers.Where(whereClause).ToList();
        }

        public List<Ffservers> GetAll()
        {
            return db.Ffservers.ToList();
        }
        public  Ffservers GetOneById(long branchId)
        {

            // Returns null when no row has the given Id.
            return db.Ffservers.FirstOrDefault(branch => branch.Id == branchId);
            
        }

    }
}

/*
 * Reads and writes CustomReports rows through one database context that the constructor creates
 * and every method then shares. Each write runs SaveChanges inside its own explicit transaction
 * and commits only after the save returns; if SaveChanges throws, the using declaration disposes
 * the transaction without committing it. Upsert chooses Create or Update depending on whether a
 * row with the incoming Id already exists. The two CreateAndReturn helpers rely on Create having
 * filled in the saved entity.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class CustomReportsRepository
    {
        /// <summary>
        /// One context for the repository's whole lifetime; every read and write on this instance
        /// goes through it.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public CustomReportsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(CustomReports existingEntity, CustomReports newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // When called from Upsert the Ids already match. The assignment keeps the key
            // unchanged because SetValues copies every mapped property, the key included.
            newEntity.Id = existingEntity.Id;
            // SetValues copies scalar values onto the tracked row and marks only the properties
            // whose values differ as modified; navigation properties of newEntity are not copied.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<CustomReports> GetAll()
        {
            return db.CustomReports.ToList();
        }

        public List<CustomReports> GetWhere(Expression<System.Func<CustomReports, bool>> where)
        {
            return db.CustomReports.Where(where).ToList();
        }

        public void Create(CustomReports entity)
        {
            using var transaction = db.Database.BeginTransaction();
            this.db.CustomReports.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public long CreateAndReturnId(CustomReports entity)
        {
            Create(entity);
            // SaveChanges writes any store-generated key back onto the entity, so Id holds the
            // saved row's key here.
            return entity.Id;
        }

        public CustomReports CreateAndReturnEntity(CustomReports entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(CustomReports newEntity)
        {
            var existingEntity = this.db.CustomReports.FirstOrDefault(x => newEntity.Id == x.Id);
            if (null == existingEntity)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }

        public CustomReports GetOneById(long id)
        {
            return this.db.CustomReports.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(CustomReports entity)
        {
            using var transaction = db.Database.BeginTransaction();
            this.db.CustomReports.Remove(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }
    }
}

/*
 * Stores and changes site verification rows through a context owned by each repository instance.
 * Writes run inside using blocks, so a failed SaveChanges ends with the transaction disposed and
 * the original exception passing to the caller unwrapped. Upsert chooses between Create and the
 * private Update by Id. The two CreateAndReturn methods are thin wrappers over Create.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_SiteVerificationDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public RCCP_SiteVerificationDetailsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Private, so its only caller here is Upsert, which passes a row this context has just
        /// loaded.
        /// </summary>
        private void Update(SiteVerificationDetails existingEntity, SiteVerificationDetails newEntity)
        {
            // If SaveChanges throws, the transaction is disposed without being committed.
            using (var transaction = db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();

                transaction.Commit();
            }
        }

        public List<SiteVerificationDetails> GetAll()
        {
            return db.SiteVerificationDetails.ToList();
        }

        public List<SiteVerificationDetails> GetWhere(Expression<Func<SiteVerificationDetails, bool>> where)
        {
            return db.SiteVerificationDetails.Where(where).ToList();
        }

        public void Create(SiteVerificationDetails entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.SiteVerificationDetails.Add(entity);
                db.SaveChanges();

                transaction.Commit();
            }
        }

        public long CreateAndReturnId(SiteVerificationDetails entity)
        {
            Create(entity);
            // Reads the Id after SaveChanges has run, so a key generated by the database is
            // already set on the entity.
            return entity.Id;
        }

        public SiteVerificationDetails CreateAndReturnEntity(SiteVerificationDetails entity)
        {
            Create(entity);
            return entity;
        }

        public void Upsert(SiteVerificationDetails newEntity)
        {
            // Matches on Id alone, so a new entity whose Id matches no row, for example one left
            // at its default, is created instead of updated.
            var existingEntity = db.SiteVerificationDetails.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public SiteVerificationDetails GetOneById(long id)
        {
            return db.SiteVerificationDetails.Where(s => s.Id == id).FirstOrDefault();
        }

        public SiteVerificationDetails GetOneBySiteId(long siteId)
        {
            // The siteId argument is compared with BranchId. If several rows share it, which one
            // is returned is not ordered, and null comes back when none match.
            return db.SiteVerificationDetails.Where(s => s.BranchId == siteId).FirstOrDefault();
        }

        public void Delete(SiteVerificationDetails entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.SiteVerificationDetails.Remove(entity);
                db.SaveChanges();

                transaction.Commit();
            }
        }
    }
}

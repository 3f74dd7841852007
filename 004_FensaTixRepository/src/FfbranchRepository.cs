/*
 * Reads and writes Ffbranches rows through one context that each repository instance creates and
 * keeps. Create, Update and Upsert each run inside their own database transaction. Upsert looks a
 * row up by Id and either inserts the new entity or copies its values onto the row it found. Reads
 * return materialized lists, or the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
using RestSharp;

namespace FensaTix.Repository
{
    /// <summary>
    /// Contains the repository for the Ffbranch table
    /// </summary>
    public class FfBranchRepository
    {
        private readonly RetailCamControlPanelContext db;

        /// <summary>
        /// Constructor for the Ffbranch Repository
        /// </summary>
        public FfBranchRepository()
        {
            // Each repository owns its own context, so entities tracked here are not shared with
            // other repositories' contexts.
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        ///     Updates two Ffbranch objects
        /// </summary>
        /// <param name="existingEntity"></param>
        /// <param name="newEntity"></param>
        private void Update(Ffbranches existingEntity, Ffbranches newEntity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();

            //We don't want to update the ID since the ID will change after the execution of this function.
            newEntity.Id = existingEntity.Id;
            // SetValues copies newEntity's property values onto the tracked row, so only changed
            // columns are marked modified; Id was aligned first so the key stays the same.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbContextTransaction.Commit();
            var globalusers = GetWhere(w => w.Id == existingEntity.Id).ToList();
        }

        public List<Ffbranches> GetWhere(Expression<Func<Ffbranches, bool>> where)
        {
            return db.Ffbranches.Where(where).ToList();
        }

        public Ffbranches GetFfbranches(Expression<Func<Ffbranches, bool>> where)
        {
            // Returns null when no row matches.
            return db.Ffbranches.Where(where).FirstOrDefault();
        }

        public void Create(Ffbranches entity)
        {
            using var dbContextTransaction = db.Database.BeginTransaction();
            db.Ffbranches.Add(entity);
            db.SaveChanges();
            dbContextTransaction.Commit();
        }

        public long CreateAndReturnId(Ffbranches entity)
        {
            Create(entity);
            // Id is read only after Create has saved, so any key the database generated during
            // SaveChanges is the one returned.
            return entity.Id;
        }

        public void Upsert(Ffbranches newEntity)
        {
            // An entity whose Id matches no row goes to Create; otherwise its values overwrite the
            // row found.
            var existingEntity = this.db.Ffbranches.FirstOrDefault(x => newEntity.Id == x.Id);
            if (existingEntity == null)
            {
                this.Create(newEntity);
                return;
            }

            this.Update(existingEntity, newEntity);
        }

        public List<Ffbranches> GetAll()
        {
            return db.Ffbranches.ToList();
        }

        public List<Ffbranches> GetAllByCompanyId(long companyId)
        {
            return db.Ffbranches.Where(branch => branch.CompanyId == companyId).ToList();
        }

        public Ffbranches GetOneById(long branchId)
        {
            return db.Ffbranches.FirstOrDefault(branch => branch.Id == branchId);
        }
    }
}

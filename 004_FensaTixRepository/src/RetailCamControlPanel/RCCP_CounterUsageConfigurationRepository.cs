/*
 * Manages CounterUsageConfigurations rows through a RetailCamControlPanelContext that is created
 * once per repository instance. Create and Delete each run one SaveChanges inside an explicit
 * transaction. Upsert finds the stored row by Id and hands it to the private Update; when nothing
 * matches, it calls Create instead, which keeps the caller's Id. Reads return lists, except
 * GetOneByChipSerial, which returns a single row or null.
 */
using AutoMapper;

using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository.RetailCamControlPanel
{
    using Database = FensaTix.Database.RetailCamControlPanel;

    public class RCCP_CounterUsageConfigurationRepository
    {
        private readonly Database.RetailCamControlPanelContext db;

        public RCCP_CounterUsageConfigurationRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }

        #region Create
        public void Create(Database.CounterUsageConfigurations entity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                db.CounterUsageConfigurations.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        #endregion

        #region Delete
        public void Delete(Database.CounterUsageConfigurations entity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                // Remove attaches an untracked entity before marking it as deleted, so a detached
                // copy with the right key is enough.
                db.CounterUsageConfigurations.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        #endregion

        #region Update
        private void Update(Database.CounterUsageConfigurations existingEntity, Database.CounterUsageConfigurations newEntity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();

            // Copying the stored Id keeps the key equal while SetValues moves newEntity's other
            // values onto the tracked row.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }
        #endregion

        #region Read
        public List<Database.CounterUsageConfigurations> GetAll()
        {
            return db.CounterUsageConfigurations.ToList();
        }
        /// <summary>
        /// Matches the CounterSerial column against chipSerial and returns the first hit, or null
        /// when there is none. With no ordering, which of several rows sharing a serial comes back
        /// is not fixed.
        /// </summary>
        public Database.CounterUsageConfigurations GetOneByChipSerial(string chipSerial)
        {
            return db.CounterUsageConfigurations.Where(w => w.CounterSerial == chipSerial).FirstOrDefault();
        }
        public List<Database.CounterUsageConfigurations> GetWhere(Expression<Func<Database.CounterUsageConfigurations, bool>> whereClause)
        {
            return db.CounterUsageConfigurations.Where(whereClause).ToList();
        }
        #endregion

        public void Upsert(Database.CounterUsageConfigurations newEntity)
        {
            Database.CounterUsageConfigurations existingEntity = db.CounterUsageConfigurations.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
                Create(newEntity);
            else
                Update(existingEntity, newEntity);
        }
    }
}

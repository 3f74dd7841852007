using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    /// <summary>
    /// Holds one context for the repository's lifetime, so entities returned by GetAll and GetWhere
    /// stay tracked by it and can be passed back into the two-argument Update.
    /// </summary>
    public class OfflineSimSettingsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public OfflineSimSettingsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// This method is used to insert OfflineSimSettings entity into the database.
        /// </summary>
        /// <param name="entity">OfflineSimSettings entity that we have to create.</param>
        public void Create(OfflineSimSettings entity)
        {
            // Add and SaveChanges run inside the transaction, and the row is committed only after
            // SaveChanges returns without throwing.
            using var transaction = db.Database.BeginTransaction();
            db.OfflineSimSettings.Add(entity);
            db.SaveChanges();
            transaction.Commit();

        }

        /// <summary>
        /// This method is used to insert OfflineSimSettings entity into the database.
        /// </summary>
        /// <param name="entity">OfflineSimSettings entity that we have to create.</param>
        /// <returns>The created entity</returns>
        public OfflineSimSettings CreateAndReturnEntity(OfflineSimSettings entity)
        {
            // SaveChanges writes store-generated keys back into the tracked instance, so the same
            // object is returned already carrying its key.
            Create(entity);
            return entity;
        }


        /// <summary>
        /// This method is used to update OfflineSimSettings into the database.
        /// </summary>
        /// <param name="existingEntity">OfflineSimSettings that we have to update.</param>
        /// <param name="newEntity">OfflineSimSettings holding the new values.</param>
        public void Update(OfflineSimSettings existingEntity, OfflineSimSettings newEntity)
        {

            using var transaction = db.Database.BeginTransaction();
            // The key is copied onto newEntity first so that SetValues leaves the tracked key
            // unchanged; every other matching property is copied, so nulls and defaults in
            // newEntity overwrite stored values.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();

        }


        /// <summary>
        /// Runs in a separate short-lived context, so newEntity is attached there by key and every
        /// property is marked modified, not just the changed ones.
        /// </summary>
        public void Update(OfflineSimSettings newEntity)
        {
            using (RetailCamControlPanelContext updateContext = new RetailCamControlPanelContext())
            {
                updateContext.OfflineSimSettings.Update(newEntity);
                updateContext.SaveChanges();
            }
        }


        /// <summary>
        /// The list is attached to a fresh context and removed by key; an empty list saves nothing.
        /// </summary>
        public void DeleteOfflineSimSettingsBulk(List<OfflineSimSettings> model)
        {
            using (RetailCamControlPanelContext deleteContext = new RetailCamControlPanelContext())
            {
                deleteContext.OfflineSimSettings.RemoveRange(model);

                deleteContext.SaveChanges();
            }
        }

        public List<OfflineSimSettings> GetAll()
        {
            return db.OfflineSimSettings.ToList();
        }

        /// <summary>
        /// The expression is translated by the provider, so it may only use members that can be
        /// turned into SQL.
        /// </summary>
        public List<OfflineSimSettings> GetWhere(System.Linq.Expressions.Expression<Func<OfflineSimSettings, bool>> whereClause)
        {
            return db.OfflineSimSettings.Where(whereClause).ToList();
        }

    }
}

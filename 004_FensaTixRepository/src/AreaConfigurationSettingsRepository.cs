/*
 * Reads and writes AreaConfigurationSettings rows through a RetailCamControlPanelContext that the
 * repository creates once and reuses for every call. Inserts and deletes each commit inside their
 * own transaction. Upsert checks for an existing row with the same Id and then either inserts it
 * through Create or copies the new values onto the tracked row through the private Update. Reads
 * filter by area or by a caller-supplied expression and return loaded lists.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class AreaConfigurationSettingsRepository
    {
        /// <summary>
        /// Change tracking lives here, so rows returned by the query methods can be passed back to
        /// DeleteRange on the same instance without attaching them.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public AreaConfigurationSettingsRepository()
        {
            this.db = new RetailCamControlPanelContext();

        }

        private void Update(AreaConfigurationSettings existingEntity, AreaConfigurationSettings newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The lookup in Upsert already matched on Id, so this assignment only guarantees that
            // the key copied by SetValues equals the tracked key.
            newEntity.Id = existingEntity.Id;
            // Only properties whose values differ are flagged as modified, so unchanged columns
            // are left out of the UPDATE.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(AreaConfigurationSettings entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AreaConfigurationSettings.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void CreateRange(List<AreaConfigurationSettings> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AreaConfigurationSettings.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void DeleteRange(List<AreaConfigurationSettings> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // RemoveRange marks each entity Deleted, including untracked ones, which it attaches
            // by key first. SaveChanges then issues one delete per entity.
            db.AreaConfigurationSettings.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void Upsert(AreaConfigurationSettings newEntity)
        {
            // If the Id is found, the row is overwritten in place. Otherwise the whole entity is
            // inserted.
            var existingEntity = db.AreaConfigurationSettings.FirstOrDefault(x => x.Id == newEntity.Id);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }

        }
        public void BulkUpdateAreaConfig(List<AreaConfigurationSettings> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AreaConfigurationSettings.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public List<AreaConfigurationSettings> GetManyByAreaId(long areaId)
        {
            // Gives an empty list when the area has no settings.
            return db.AreaConfigurationSettings.Where(x => x.AreaId == areaId).ToList();
        }
        public List<AreaConfigurationSettings> GetWhere(System.Linq.Expressions.Expression<Func<AreaConfigurationSettings, bool>> where)
        {
            // The predicate runs in the database, so it must be translatable by the provider.
            return db.AreaConfigurationSettings.Where(where).ToList();
        }
    }
}

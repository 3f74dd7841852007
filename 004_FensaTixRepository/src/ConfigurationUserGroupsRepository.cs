/*
 * Manages user group configuration rows in the control panel database, using a context created per
 * repository instance. Create runs the insert and SaveChanges inside a transaction.
 * CreateAndReturnId and CreateAndReturnEntity wrap Create and hand back the entity or its Id once
 * the save is done. Upsert chooses between insert and update by Id, and Delete removes the row for
 * the entity the caller passes in.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace FensaTix.Repository
{
    public class ConfigurationUserGroupsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public ConfigurationUserGroupsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(ConfigurationUserGroups existingEntity, ConfigurationUserGroups newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Keeps the stored key so that copying every property onto the tracked row does
                // not alter its Id.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

                this.db.SaveChanges();

                transaction.Commit();
            }
        }


        public List<ConfigurationUserGroups> GetAll()
        {
            return this.db.ConfigurationUserGroups.ToList();
        }

        public List<ConfigurationUserGroups> GetWhere(Expression<Func<ConfigurationUserGroups, bool>> where)
        {
            return this.db.ConfigurationUserGroups.Where(where).ToList();
        }

        public void Create(ConfigurationUserGroups entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                this.db.ConfigurationUserGroups.Add(entity);
                this.db.SaveChanges();

                transaction.Commit();
            }
        }

        public long CreateAndReturnId(ConfigurationUserGroups entity)
        {
            this.Create(entity);
            // Read after Create has saved, so the value is whatever the entity holds after
            // SaveChanges, including a key the database generated.
            return entity.Id;
        }

        public ConfigurationUserGroups CreateAndReturnEntity(ConfigurationUserGroups entity)
        {
            this.Create(entity);
            return entity;
        }

        public void Upsert(ConfigurationUserGroups newEntity)
        {
            // When no row has this Id the entity is inserted as it stands; otherwise its values
            // overwrite the stored row.
            var exist = this.db.ConfigurationUserGroups.Where(x => newEntity.Id == x.Id).FirstOrDefault();

            if (exist == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(exist, newEntity);
            }
        }

        public ConfigurationUserGroups GetOneById(long id)
        {
            // Returns null for an id with no row.
            return this.db.ConfigurationUserGroups.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(ConfigurationUserGroups entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Remove attaches an entity that is not yet tracked and marks it deleted, so
                // SaveChanges deletes the row by its key.
                this.db.ConfigurationUserGroups.Remove(entity);
                this.db.SaveChanges();

                transaction.Commit();
            }
        }
    }
}

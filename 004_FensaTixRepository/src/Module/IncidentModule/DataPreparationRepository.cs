/*
 * Reads and writes DataPreparation rows through one IncidentContext that lives as long as the
 * repository instance, so an entity loaded by one call stays tracked for later calls on the same
 * object. Inserts go straight through Add and SaveChanges. BulkUpdate and Upsert match rows by
 * IncidentId and pass the match to the private Update, which copies the incoming values onto the
 * tracked row and saves.
 */
using FensaTix.Database.Module.IncidentModule;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System;

namespace FensaTix.Repository.Module.IncidentModule
{
    public class DataPreparationRepository
    {
        /// <summary>
        /// Shared by every method for the life of the repository, so a row that a lookup here
        /// returns is the same tracked instance that Update later changes.
        /// </summary>
        readonly IncidentContext db;
        public DataPreparationRepository()
        {
            db = new IncidentContext();
        }
        void Update(DataPreparation existingEntity, DataPreparation newEntity)
        {
            // Copying the existing Id first means SetValues writes the key back unchanged, because
            // EF Core rejects a change to the key of a tracked entity.
            newEntity.Id = existingEntity.Id;
            //use help class ojbect to update value
            var d = db.Entry<DataPreparation>(existingEntity);
            //overide old value with the new ones
            d.CurrentValues.SetValues(newEntity);
            // SaveChanges issues an UPDATE only for the properties that SetValues found different,
            // so identical values produce no statement.
            db.SaveChanges();

        }
        public void Create(DataPreparation entity)
        {
            this.CreateAndReturnEntity(entity);
        }
        public DataPreparation CreateAndReturnEntity(DataPreparation entity)
        {
            db.DataPreparation.Add(entity);
            db.SaveChanges();
            return entity;
        }
        /// <summary>
        /// Every element goes to the database in one SaveChanges call, and an empty list saves
        /// nothing.
        /// </summary>
        public void CreateRange(List<DataPreparation> entity)
        {
            db.DataPreparation.AddRange(entity);
            db.SaveChanges();
        }
        /// <summary>
        /// Does one lookup and one save per element; an element whose IncidentId has no row is
        /// skipped.
        /// </summary>
        public void BulkUpdate(List<DataPreparation> entityList)
        {
            foreach (var entity in entityList)
            {
                var existingPreparation = db.DataPreparation.FirstOrDefault(x => x.IncidentId == entity.IncidentId);
                if (existingPreparation == null)
                {
                    continue;
                }
                this.Update(existingPreparation, entity);

            }




        }
        public void DeleteRange(List<DataPreparation> entity)
        {
            db.DataPreparation.RemoveRange(entity);
            db.SaveChanges();
        }
        public void Upsert(DataPreparation newEntity)
        {
            // IncidentId, not Id, is the match key: if two rows share an IncidentId, only the
            // first one returned is updated, and no match means a fresh insert.
            var oldEntity = db.DataPreparation.FirstOrDefault(x => x.IncidentId == newEntity.IncidentId);
            if (oldEntity == null)
            {
                Create(newEntity);

            }
            else
            {
                Update(oldEntity, newEntity);
            }

        }
        public List<DataPreparation> GetWhere(Expression<Func<DataPreparation, bool>> whereClause)
        {
            return db.DataPreparation.Where(whereClause).ToList();
        }
        public List<DataPreparation> GetAll()
        {
            return db.DataPreparation.ToList();

        }

    }
}

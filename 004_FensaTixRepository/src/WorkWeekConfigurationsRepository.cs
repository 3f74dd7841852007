/*
 * Creates, reads and upserts WorkWeekConfigurations through one RetailCamControlPanelContext kept
 * for the repository's lifetime. Writes run in an explicit transaction that is committed after
 * SaveChanges. Upsert chooses between insert and the value-copying update by looking up the row's
 * Id in that same shared context.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class WorkWeekConfigurationsRepository
    {
        private readonly RetailCamControlPanelContext db;
        public WorkWeekConfigurationsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(WorkWeekConfigurations entity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            db.WorkWeekConfigurations.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// existingEntity must come from this repository's context, so that the values copied onto
        /// it are saved as changes to that tracked row.
        /// </summary>
        public void Update(WorkWeekConfigurations existingEntity, WorkWeekConfigurations newEntity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            // Copying Id onto newEntity keeps SetValues from altering the key of the tracked
            // entity.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<WorkWeekConfigurations> GetWhere(Expression<Func<WorkWeekConfigurations, bool>> where)
        {
            return db.WorkWeekConfigurations.Where(where).ToList();
        }

        public void Upsert(WorkWeekConfigurations newEntity)
        {
            // An Id with no matching row, such as the default of an unsaved entity, makes Upsert
            // insert newEntity rather than update.
            var existingEntity = db.WorkWeekConfigurations.FirstOrDefault(x => x.Id == newEntity.Id);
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

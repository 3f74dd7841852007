/*
 * Reads and writes the EslTags table through one RetailCamControlPanelContext held for the life of
 * the repository. Update is public here and is the common write path for two callers. BulkUpdate
 * matches by Id, while Upsert matches by Serial and inserts through Create when no tag has that
 * serial.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class EslTagsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public EslTagsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<EslTags> GetAll()
        {
            return db.EslTags.ToList();
        }

        public void Create(EslTags entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.EslTags.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Update(EslTags existingEntity, EslTags newEntity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                // Taking the stored Id matters for Upsert, where the incoming tag was found by
                // Serial and may carry a different or unset Id.
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                transaction.Commit();
            }
            db.SaveChanges();
        }

        public List<EslTags> GetWhere(Expression<Func<EslTags, bool>> whereClause)
        {
            return db.EslTags.Where(whereClause).ToList();
        }

        public void BulkUpdate(List<EslTags> entityList)
        {
            // Each entity is looked up and updated separately, and each Update has its own
            // transaction, so earlier entries stay written if a later one fails.
            foreach (var entity in entityList)
            {
                var existingEntity = db.EslTags.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    // Entities whose Id has no stored row are skipped, not inserted.
                    continue;
                }
                this.Update(existingEntity, entity);
            }
        }

        public void Upsert(EslTags newEntity)
        {
            var existingEntity = db.EslTags.FirstOrDefault(x => x.Serial == newEntity.Serial);

            if (existingEntity == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingEntity, newEntity);
            }
        }
    }
}

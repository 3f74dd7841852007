/*
 * Stores NonSerialComponents rows through a CentralServerControlContext held by each repository
 * instance, with Upsert keyed on the pair of ComponentVariantId and Grade. When no row has that
 * pair, the entity is added as given. Otherwise its values replace those of the matched row, which
 * keeps its Id.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class NonSerialComponentsRepository
    {
        private readonly CentralServerControlContext db;

        public NonSerialComponentsRepository()
        {
            this.db = new CentralServerControlContext();
        }
        public void Create(NonSerialComponents entity)
        {
            // If SaveChanges throws, the using disposes the transaction without committing it, so
            // nothing from this call is kept.
            using var transaction = db.Database.BeginTransaction();
            db.NonSerialComponents.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Update(NonSerialComponents existingEntity, NonSerialComponents newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<NonSerialComponents> GetWhere(Expression<Func<NonSerialComponents, bool>> where)
        {
            return db.NonSerialComponents.Where(where).ToList();
        }

        public void Upsert(NonSerialComponents newEntity)
        {
            // Both fields must match, so one variant in different grades lives in separate rows,
            // and an upsert changes only the row with the same grade.
            var existingEntity = db.NonSerialComponents.FirstOrDefault(x => x.ComponentVariantId == newEntity.ComponentVariantId && x.Grade == newEntity.Grade);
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

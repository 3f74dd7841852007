/*
 * Adds, updates and queries NonSerialComponentTransactions rows through a
 * CentralServerControlContext held by each repository instance. Each write runs inside its own
 * explicit transaction. Update is public and expects existingEntity to be a row this repository's
 * context already tracks, such as one returned by GetWhere.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class NonSerialComponentTransactionsRepository
    {
        private readonly CentralServerControlContext db;

        public NonSerialComponentTransactionsRepository()
        {
            this.db = new CentralServerControlContext();
        }
        public void Create(NonSerialComponentTransactions entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.NonSerialComponentTransactions.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Update(NonSerialComponentTransactions existingEntity, NonSerialComponentTransactions newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            // Copying the existing Id onto newEntity first stops SetValues from changing the key.
            // Only the tracked row is written, and newEntity itself is not attached.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<NonSerialComponentTransactions> GetWhere(Expression<Func<NonSerialComponentTransactions, bool>> where)
        {
            return db.NonSerialComponentTransactions.Where(where).ToList();
        }

    }
}

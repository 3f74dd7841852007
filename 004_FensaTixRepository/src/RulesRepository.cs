/*
 * Reads and writes Rules rows, keyed by a long Id, through a RetailCamControlPanelContext owned by
 * each repository instance. Writes run inside a transaction that is committed only after
 * SaveChanges returns. Upsert chooses between Create and the private Update by looking the Id up.
 * GetWhere hands the caller's expression to the query, so filtering happens in the database rather
 * than in memory.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class RulesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public RulesRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(Rules existingEntity,Rules newEntity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbCtx.Commit();
        }

        public List<Rules> GetAll()
        {
            return db.Rules.ToList();
        }

        public List<Rules> GetWhere(Expression<Func<Rules, bool>> where)
        {
            return db.Rules.Where(where).ToList<Rules>();
        }

        public void Create(Rules entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.Rules.Add(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        public Rules CreateAndReturnEntity(Rules entity)
        {
            Create(entity);
            return entity;
        }

        /// <summary>
        /// The Id is read after saving. If the key is generated by the database, EF Core writes the
        /// new value back onto the entity during SaveChanges, so this returns the stored key.
        /// </summary>
        public long CreateAndReturnId(Rules entity)
        {
            Create(entity);
            return entity.Id;
        }

        public void Upsert(Rules newEntity)
        {
            // An entity whose Id matches no row, such as 0 when left unset, is inserted. Otherwise
            // the stored row is overwritten with every value of newEntity.
            var existingEntity = db.Rules.FirstOrDefault(x => newEntity.Id == x.Id);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        /// <summary>
        /// Returns null when no rule has this Id.
        /// </summary>
        public Rules GetOneById(long id)
        {          
           return db.Rules.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Delete(Rules entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            
          db.Rules.Remove(entity);
          db.SaveChanges();

         dbCtx.Commit();
        }
    }
}

/*
 * Stores one RgbBoardDetail per component in the CentralServerControl database, through a context
 * that each repository instance creates and keeps. Upsert is the only public write. It matches on
 * ComponentId rather than Id and routes to the private Create or Update.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Linq;

namespace FensaTix.Repository
{
    public class RgbBoardDetailRepository
    {
        private readonly CentralServerControlContext db;

        public RgbBoardDetailRepository()
        {
            this.db = new CentralServerControlContext();
        }

        private void Create(RgbBoardDetail entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.RgbBoardDetail.Add(entity);
            db.SaveChanges();
            dbCtx.Commit();
        }

        private void Update(RgbBoardDetail existingEntity, RgbBoardDetail newEntity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            // The new entity takes the Id of the row found by ComponentId, so a caller needs only
            // the ComponentId. For example, an entity with an unset Id and a known ComponentId
            // ends up with that row's Id before its values are copied over.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            dbCtx.Commit();
            db.SaveChanges();
        }

        public void Upsert(RgbBoardDetail newEntity)
        {
            var existingEntity = db.RgbBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);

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
        /// Returns null when the component has no stored detail.
        /// </summary>
        public RgbBoardDetail GetOne(Guid componentId)
        {
           return db.RgbBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();

        }
       
    }
}

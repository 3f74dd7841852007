using FensaTix.Database.CentralServerControl;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Linq;

namespace FensaTix.Repository
{
    /// <summary>
    /// Holds one context for its lifetime; rows read by GetOne or Upsert stay tracked by it.
    /// </summary>
    public class PowerBoardDetailRepository
    {
        private readonly CentralServerControlContext db;


        public PowerBoardDetailRepository()
        {
            db = new CentralServerControlContext();
        }


        /// <summary>
        /// This method is used to insert PowerBoardDetail entity into the database.
        /// </summary>
        private void Create(PowerBoardDetail entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.PowerBoardDetail.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }


        /// <summary>
        /// This method is used to update PowerBoardDetail into the database.
        /// </summary>
        private void Update(PowerBoardDetail existingEntity, PowerBoardDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Id is taken from the stored row so SetValues keeps the primary key; ComponentId
            // already matches because Upsert found the row by it.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }


        /// <summary>
        /// This method is used to insert/update PowerBoardDetail entity into the database.
        /// </summary>
        public void Upsert(PowerBoardDetail newEntity)
        {
            // ComponentId, not Id, is the upsert key; if several rows share a ComponentId only the
            // first found is updated.
            var existingEntity = db.PowerBoardDetail.FirstOrDefault(x => x.ComponentId == newEntity.ComponentId);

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
        /// Returns null when no row has this ComponentId.
        /// </summary>
        public PowerBoardDetail GetOne(Guid componentId)
        {
            return db.PowerBoardDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }

    }
}

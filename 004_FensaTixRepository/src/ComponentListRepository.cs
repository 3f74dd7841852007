/*
 * Stores and reads component records through one context created with the repository instance.
 * Upsert matches incoming records by component serial. When no row has that serial, it inserts
 * through Create; otherwise Update copies the new values onto the stored row. Each write calls
 * SaveChanges inside an explicit transaction and then commits it.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class ComponentListRepository
    {
        /// <summary>
        /// Shared by every query and write in this class, so rows read here stay tracked by the
        /// same context that later updates them.
        /// </summary>
        private readonly CentralServerControlContext db;

        public ComponentListRepository()
        {
            this.db = new CentralServerControlContext();
        }

        private void Create(ComponentList entity)
        {
            using var transaction = db.Database.BeginTransaction();

            this.db.ComponentList.Add(entity);
            this.db.SaveChanges();

            transaction.Commit();
        }

        private void Update(ComponentList existingEntity, ComponentList newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            // The new entity takes the stored row's Id so that copying its values does not change
            // the tracked row's key.
            newEntity.Id = existingEntity.Id;

            // Copies the new entity's property values onto the tracked row; the new entity itself
            // is never attached.
            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            this.db.SaveChanges();

            transaction.Commit();
        }


        public List<ComponentList> GetManyByBatchId(string componentBatchId) {
            // Compares the text form of each stored batch id with the given string; returns an
            // empty list when nothing matches.
            return this.db.ComponentList.Where(w => w.ComponentBatchId.ToString() == componentBatchId).ToList();
        }

        public List<ComponentList> GetWhere(System.Linq.Expressions.Expression<Func<ComponentList, bool>> where) {
            return this.db.ComponentList.Where(where).ToList();
        }

        public ComponentList GetOneBySerial(string componentSerial)
        {
            // Returns null when no row has this serial.
            return this.db.ComponentList.Where(where => where.ComponentSerial == componentSerial).FirstOrDefault();
        }

        public ComponentList GetOneByComponentId(Guid? componentId)
        {
            return this.db.ComponentList.Where(w => w.Id == componentId).FirstOrDefault();
        }

        public void Upsert(ComponentList newEntity)
        {
            // The serial, not the Id, decides between insert and update, so on update the incoming
            // entity's own Id is replaced.
            var exist = this.db.ComponentList.Where(x => x.ComponentSerial == newEntity.ComponentSerial).FirstOrDefault();

            if (exist is null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(exist, newEntity);
            }
        }
    }
}

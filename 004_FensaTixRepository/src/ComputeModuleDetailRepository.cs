/*
 * Keeps one detail row per component, using a context created in the constructor. Upsert finds the
 * stored row by component id. It then either inserts the new entity or copies its values onto the
 * existing row. GetOne reads through the same context, so rows it returns are the tracked
 * instances that a later Upsert on this repository modifies.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Linq;

namespace FensaTix.Repository
{
    public class ComputeModuleDetailRepository
    {
        private readonly CentralServerControlContext db;

        public ComputeModuleDetailRepository()
        {
            this.db = new CentralServerControlContext();
        }

        private void Create(ComputeModuleDetail entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                this.db.ComputeModuleDetail.Add(entity);
                this.db.SaveChanges();

                transaction.Commit();
            }
        }

        private void Update(ComputeModuleDetail existingEntity, ComputeModuleDetail newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            // The match was made by component id, but the stored Id is carried over so that the
            // copied values keep the tracked row's key.
            newEntity.Id = existingEntity.Id;

            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            transaction.Commit();
            this.db.SaveChanges();
        }

        public void Upsert(ComputeModuleDetail newEntity)
        {
            var exist = this.db.ComputeModuleDetail.Where(x => x.ComponentId == newEntity.ComponentId).FirstOrDefault();

            if (exist is null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(exist, newEntity);
            }
        }

        public ComputeModuleDetail GetOne(Guid componentId)
        {
            // Returns null when the component has no detail row.
            return this.db.ComputeModuleDetail.Where(w => w.ComponentId == componentId).FirstOrDefault();
        }

    }
}

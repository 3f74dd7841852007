using FensaTix.Database.Module.IncidentModule;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.Module.IncidentModule
{
    /// <summary>
    /// Incident Repository class - CRUD methods
    /// </summary>
    public class IncidentRepository
    {
        /// <summary>
        /// The context is created by this repository and kept for its lifetime, so entities read
        /// here stay tracked and later reads return the tracked instances.
        /// </summary>
        private readonly IncidentContext db;
        

        public IncidentRepository()
        {
            this.db = new IncidentContext();

        }

        private void Update(Incident existingEntity, Incident newEntity)
        {

            // The stored key is copied onto the incoming entity so SetValues does not try to
            // change the primary key of the tracked row.
            newEntity.Id = existingEntity.Id;
            // SetValues copies only scalar properties of newEntity onto the tracked entity;
            // navigation properties are not copied.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
        }

        public void Create(Incident entity)
        {
            // The returned entity is discarded; callers that need generated values such as the key
            // use CreateAndReturnEntity.
            _ = CreateAndReturnEntity(entity);
        }

        public Incident CreateAndReturnEntity(Incident entity)
        {
            db.Incident.Add(entity);
            db.SaveChanges();
            // After SaveChanges the same instance carries any store-generated values, such as its
            // key.
            return entity;
        }

        public void CreateRange(List<Incident> entity)
        {
            db.Incident.AddRange(entity);
            db.SaveChanges();
        }

        /// <summary>
        /// BulkUpdate - Updates each incident in the list from its stored counterpart
        /// </summary>
        /// <param name="entityList"></param>
        public void BulkUpdate(List<Incident> entityList)
        {
            // Each entity is saved separately, so a failure part way leaves earlier items already
            // written.
            foreach (var entity in entityList)
            {
                // If no stored incident has this Id, the item is skipped.
                var existingEntity = db.Incident.FirstOrDefault(x => x.Id == entity.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        public void DeleteRange(List<Incident> entity)
        {
            db.Incident.RemoveRange(entity);
            db.SaveChanges();
        }

        public void Upsert(Incident newEntity)
        {
            // An Id with no stored match, including a default Id on a new entity, takes the Create
            // branch.
            var existingEntity = db.Incident.FirstOrDefault(x => x.Id == newEntity.Id);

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
        /// GetWhere - Gets all the incidents from the where 
        /// clause against all branches
        /// 
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<Incident> GetWhere(Expression<Func<Incident, bool>> whereClause)
        {
            // The expression is translated to SQL, so it may use only members the provider can
            // translate.
            return db.Incident.Where(whereClause).ToList();
        }


        /// <summary>
        /// GetAll - Gets all the incidents
        /// </summary>
        /// <returns></returns>
        public List<Incident> GetAll()
        {
            return db.Incident
                .ToList();
        }
    }
}

/*
 * Inserts, updates, deletes and queries Events rows through an Entity Framework context. Each
 * write opens a transaction on the instance's own context, calls SaveChanges and commits, so every
 * call is its own unit of work. Upsert first reads the row by Id, then either creates it or copies
 * the new values onto the tracked row through the private Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
	public class EventRepository
	{


		/// <summary>
		/// Created once per repository instance and kept for its lifetime, so entities read through
		/// one instance are tracked only by that instance's context.
		/// </summary>
		readonly RetailCamControlPanelContext db;

        public EventRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Returns the Id the entity holds after SaveChanges, which by then includes any key value
        /// the store generated.
        /// </summary>
        public Int64 Create(Events entity)
        {
            using var transaction = db.Database.BeginTransaction();
			
			db.Events.Add(entity);

			db.SaveChanges();
            transaction.Commit();

            return entity.Id;
        }

        public void BulkCreate(List<Events> entities)
        {
            using var transaction = db.Database.BeginTransaction();

            db.Events.AddRange(entities);

			db.SaveChanges();
			
			transaction.Commit();
        }

        public void BulkDelete(List<Events> entities)
        {
            using var transaction = db.Database.BeginTransaction();

            db.Events.RemoveRange(entities);

            db.SaveChanges();

            transaction.Commit();
        }

		/// <summary>
		/// Copies the existing key onto the new entity first, so that SetValues, which copies every
		/// property, leaves the tracked row's key as it was.
		/// </summary>
		void Update(Events existingEntity, Events newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
			newEntity.Id = existingEntity.Id;
			db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
		}

		public Events GetOneById(Int64 id)
        {
            return db.Events.Where(s => s.Id == id).FirstOrDefault();
        }

        public List<Events> GetAll()
        {
            return db.Events.ToList();
        }

        public List<Events> GetWhere(Expression<Func<Events, bool>> where)
        {
            return db.Events.Where(where).ToList();
        }

        public void Upsert(Events newEntity)
        {
            var insert = db.Events.Where(x => x.Id == newEntity.Id).FirstOrDefault();

            if (insert == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(insert, newEntity);
            }
        }

        public void Delete(Events entity)
        {
            using var transaction = db.Database.BeginTransaction();
			
			db.Events.Remove(entity);

			db.SaveChanges();
            transaction.Commit();
        }
	}
}

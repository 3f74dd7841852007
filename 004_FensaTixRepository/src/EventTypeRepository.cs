/*
 * Gives create, read, update, delete and upsert access to EventTypes rows through a context that
 * each instance owns. Writes run inside a transaction started on that context and end with
 * SaveChanges and a commit. Upsert looks the row up by Id: a miss goes to Create, and a hit goes
 * to the private Update, which overwrites the tracked row's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
	public class EventTypeRepository
	{


		readonly RetailCamControlPanelContext db;

        public EventTypeRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(EventTypes entity)
        {
            using var transaction = db.Database.BeginTransaction();
			
			db.EventTypes.Add(entity);

			db.SaveChanges();
            transaction.Commit();
        }

        public void BulkCreate(List<EventTypes> entities)
        {
            using var transaction = db.Database.BeginTransaction();

            db.EventTypes.AddRange(entities);

			db.SaveChanges();
			
			transaction.Commit();
        }

        public void BulkDelete(List<EventTypes> entities)
        {
            using var transaction = db.Database.BeginTransaction();

            db.EventTypes.RemoveRange(entities);

            db.SaveChanges();

            transaction.Commit();
        }

		void Update(EventTypes existingEntity, EventTypes newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
			newEntity.Id = existingEntity.Id;
			db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public List<EventTypes> GetAll()
        {
            return db.EventTypes.ToList();
        }

        public List<EventTypes> GetWhere(Expression<Func<EventTypes, bool>> where)
        {
            return db.EventTypes.Where(where).ToList();
        }

        /// <summary>
        /// Returns null rather than throwing when no row has the given Id.
        /// </summary>
        public EventTypes GetOneById(Int64 id)
        {
            return db.EventTypes.Where(s => s.Id == id).FirstOrDefault();
        }

        public void Upsert(EventTypes newEntity)
        {
            // The row found here is tracked by the context, so the values Update copies onto it
            // are seen as changes.
            var insert = db.EventTypes.Where(x => x.Id == newEntity.Id).FirstOrDefault();

            if (insert == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(insert, newEntity);
            }
        }

        /// <summary>
        /// Remove also accepts an entity this context is not tracking; it is attached, marked for
        /// deletion and deleted by SaveChanges.
        /// </summary>
        public void Delete(EventTypes entity)
        {
            using var transaction = db.Database.BeginTransaction();
			
			db.EventTypes.Remove(entity);

			db.SaveChanges();
            transaction.Commit();
        }
	}
}

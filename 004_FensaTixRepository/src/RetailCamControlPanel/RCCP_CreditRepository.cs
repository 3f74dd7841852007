/*
 * Does CRUD on Credits rows, opening a new RetailCamControlPanelContext for each call and
 * disposing it at the end, so returned entities are detached. Updates and deletes attach the
 * entity passed in by its key, and writes are saved within the same call.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
	public class RCCP_CreditRepository
	{
		public List<Credits> GetAll()
		{
			using (var db = new RetailCamControlPanelContext())
				return db.Credits.ToList();
		}
		/// <summary>
		/// Returns null when no row has the given id; with a fresh context this always queries the
		/// database.
		/// </summary>
		public Credits GetOneById(long id)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.Credits.FirstOrDefault(entity => entity.Id == id);
		}

		public List<Credits> GetWhere(Expression<System.Func<Credits, bool>> where)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.Credits.Where(where).ToList();
		}

		public void Create(Credits entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.Credits.Add(entity);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// The returned object is the argument itself, which SaveChanges has updated with its
		/// generated key.
		/// </summary>
		public Credits CreateAndReturnEntity(Credits entity)
		{
			Create(entity);
			return entity;
		}

		public void Update(Credits entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.Credits.Update(entity);
				db.SaveChanges();
			}
		}

		public void BulkUpdate(List<Credits> entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.Credits.UpdateRange(entity);
				// Every entity in the list is marked fully modified and saved together by one
				// BulkSaveChanges call.
				db.BulkSaveChanges();
			}
		}

		public void Delete(Credits entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.Credits.Remove(entity);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// All entities are inserted through a single SaveChanges, so one context handles the whole
		/// batch.
		/// </summary>
		public void AddRange(IEnumerable<Credits> entities)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.Credits.AddRange(entities);
				db.SaveChanges();
			}
		}
	}
}

/*
 * Each method reads or writes CreditConsumptions rows through its own
 * RetailCamControlPanelContext, which it disposes before returning, so calls share no state and
 * the entities they return are no longer tracked. Update, BulkUpdate and Delete attach the
 * detached entity they are given to a new context, so that entity must carry its key.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
	public class RCCP_CreditConsumptionRepository
	{
		public List<CreditConsumptions> GetAll()
		{
			using (var db = new RetailCamControlPanelContext())
				return db.CreditConsumptions.ToList();
		}

		public List<CreditConsumptions> GetWhere(Expression<System.Func<CreditConsumptions, bool>> where)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.CreditConsumptions.Where(where).ToList();
		}

		public void Create(CreditConsumptions entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.CreditConsumptions.Add(entity);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Returns the same instance that was passed in, which SaveChanges has filled with any
		/// store-generated values such as the key.
		/// </summary>
		public CreditConsumptions CreateAndReturnEntity(CreditConsumptions entity)
		{
			Create(entity);
			return entity;
		}

		public void Update(CreditConsumptions entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				// Update marks every property of the attached entity as modified, so all its
				// columns are written, not only the changed ones.
				db.CreditConsumptions.Update(entity);
				db.SaveChanges();
			}
		}

		public void BulkUpdate(List<CreditConsumptions> entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.CreditConsumptions.UpdateRange(entity);
				// The whole list is attached and saved in one BulkSaveChanges call on one context.
				db.BulkSaveChanges();
			}
		}

		public void Delete(CreditConsumptions entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.CreditConsumptions.Remove(entity);
				db.SaveChanges();
			}
		}
	}
}

/*
 * Reads, inserts and deletes DeviceUsages rows, each method using its own short-lived
 * RetailCamControlPanelContext, so results are detached.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
	public class RCCP_DeviceUsageRepository
	{
		public List<DeviceUsages> GetAll()
		{
			using (var db = new RetailCamControlPanelContext())
				return db.DeviceUsages.ToList();
		}

		public List<DeviceUsages> GetWhere(Expression<System.Func<DeviceUsages, bool>> where)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.DeviceUsages.Where(where).ToList();
		}

		public void Create(DeviceUsages entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.DeviceUsages.Add(entity);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Remove attaches the detached entity by its key and marks it deleted, so the key must
		/// match an existing row.
		/// </summary>
		public void Delete(DeviceUsages entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.DeviceUsages.Remove(entity);
				db.SaveChanges();
			}
		}
	}
}

/*
 * Reads, inserts and deletes ParentDeviceLinks rows, each method opening and disposing its own
 * RetailCamControlPanelContext, so returned entities are detached.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
	public class RCCP_ParentDeviceLinkRepository
	{
		/// <summary>
		/// Find looks up by primary key and returns null when no row has that id.
		/// </summary>
		public ParentDeviceLinks GetById(long id)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.ParentDeviceLinks.Find(id);
		}

		public List<ParentDeviceLinks> GetAll()
		{
			using (var db = new RetailCamControlPanelContext())
				return db.ParentDeviceLinks.ToList();
		}

		public List<ParentDeviceLinks> GetWhere(Expression<System.Func<ParentDeviceLinks, bool>> where)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.ParentDeviceLinks.Where(where).ToList();
		}

		public void Create(ParentDeviceLinks entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.ParentDeviceLinks.Add(entity);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Gives back the caller's own instance after SaveChanges has filled in its generated
		/// values.
		/// </summary>
		public ParentDeviceLinks CreateAndReturnEntity(ParentDeviceLinks entity)
		{
			Create(entity);
			return entity;
		}

		public void Delete(ParentDeviceLinks entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				// The entity passed in is attached and marked deleted by its key.
				db.ParentDeviceLinks.Remove(entity);
				db.SaveChanges();
			}
		}
	}
}

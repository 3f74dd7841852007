/*
 * Reads, inserts and deletes ProductSupportServicePrices rows through a fresh
 * RetailCamControlPanelContext per call, so no context or tracked entity outlives a call.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
	public class RCCP_ProductSupportServicePriceRepository
	{
		public List<ProductSupportServicePrices> GetAll()
		{
			using (var db = new RetailCamControlPanelContext())
				return db.ProductSupportServicePrices.ToList();
		}

		public List<ProductSupportServicePrices> GetWhere(Expression<System.Func<ProductSupportServicePrices, bool>> where)
		{
			using (var db = new RetailCamControlPanelContext())
				return db.ProductSupportServicePrices.Where(where).ToList();
		}

		public void Create(ProductSupportServicePrices entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.ProductSupportServicePrices.Add(entity);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Deletion is by key: the detached entity is attached to the new context and marked
		/// deleted before SaveChanges.
		/// </summary>
		public void Delete(ProductSupportServicePrices entity)
		{
			using (var db = new RetailCamControlPanelContext())
			{
				db.ProductSupportServicePrices.Remove(entity);
				db.SaveChanges();
			}
		}
	}
}

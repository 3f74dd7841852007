/*
 * Keeps StockDetail rows in step with incoming data, matching on OdooProductId through one
 * WorkspaceContext held by the instance. Upsert inserts a row when no OdooProductId matches, and
 * otherwise overlays the incoming values on the tracked match. DeleteData removes the match if one
 * exists. Each write saves inside an explicit transaction.
 */
using FensaTix.Database.Workspace;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
namespace FensaTix.Repository.Workspace
{
    public class Workspace_UpdateWarehouseRepository
    {
        readonly WorkspaceContext db;
        public Workspace_UpdateWarehouseRepository()
        {
            db = new WorkspaceContext();

        }
        void Create(StockDetail entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.StockDetail.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }

        public void Delete(StockDetail entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.StockDetail.Remove(entity);
            db.SaveChanges();
            tran.Commit();
        }
        void Update(StockDetail existingEntity, StockDetail newEntity)
        {
            //object we need to save so get the old object
            using var tran = db.Database.BeginTransaction();
            // Copies the matched OdooProductId back, so SetValues writes the lookup column
            // unchanged.
            newEntity.OdooProductId = existingEntity.OdooProductId;

            //use help class ojbect to update value
            var d = db.Entry(existingEntity);
            //overide old value with the new ones
            d.CurrentValues.SetValues(newEntity);
            tran.Commit();
            // Only the properties whose values differ from the tracked row are written.
            db.SaveChanges();


        }
        public void Upsert(StockDetail newEntity)
        {
            // With more than one row for a product, only the first one returned is updated.
            var oldEntity = db.StockDetail.FirstOrDefault(x => x.OdooProductId == newEntity.OdooProductId);
            if (oldEntity == null)
            {
                Create(newEntity);

            }
            else
            {
                Update(oldEntity, newEntity);
            }

        }

        /// <summary>
        /// Only the caller's OdooProductId is used; the tracked row found here is what gets
        /// removed, and a product with no row does nothing.
        /// </summary>
        public void DeleteData(StockDetail entity)
        {
            var oldEntity = db.StockDetail.FirstOrDefault(x => x.OdooProductId == entity.OdooProductId);
            if (oldEntity != null)
            {
                Delete(oldEntity);

            }

        }
    }
}

/*
 * Writes and reads stock review rows through a context owned by the repository instance. Upsert
 * looks up the incoming record by its Id. It inserts through Create when no row is found, and
 * otherwise copies the new values onto the stored row through Update. A single row can also be
 * fetched by its batch and product pair.
 */
using FensaTix.Database.CentralServerControl;
using System.Linq;

namespace FensaTix.Repository
{
    public class ComponentStockReviewRepository
    {
        private readonly CentralServerControlContext db;

        public void Create(ComponentStockReview entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                this.db.ComponentStockReview.Add(entity);
                this.db.SaveChanges();

                transaction.Commit();
            }
        }


        private void Update(ComponentStockReview existingEntity, ComponentStockReview newEntity)
        {
            using var transaction = db.Database.BeginTransaction();

            // Keeps the stored key so that copying the values onto the tracked row leaves its Id
            // unchanged.
            newEntity.Id = existingEntity.Id;

            this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);

            transaction.Commit();
            this.db.SaveChanges();

        }

        public ComponentStockReviewRepository()
        {
            this.db = new CentralServerControlContext();
        }


        public ComponentStockReview GetOneByBatchNOroductId(string BatchId, long ProductId) {
            // Returns null when no row matches both the batch and the product.
            return this.db.ComponentStockReview.Where( w => w.BatchId == BatchId && w.ProductId == ProductId).FirstOrDefault();
        }

        public void Upsert(ComponentStockReview newEntity)
        {
            // An Id that matches no stored row leads to an insert of the entity as given.
            var exist = this.db.ComponentStockReview.Where(x => x.Id == newEntity.Id).FirstOrDefault();

            if (exist is null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(exist, newEntity);
            }
        }
    }
}

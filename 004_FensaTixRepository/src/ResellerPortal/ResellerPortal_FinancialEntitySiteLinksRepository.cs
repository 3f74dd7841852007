/*
 * Reads and writes FinancialEntitySiteLinks rows, opening a fresh ResellerPortalContext inside
 * every method so no context outlives a call. Reads return lists filled before disposal, while
 * Create, Delete and BulkUpdate save at once. Upsert looks the row up by Id in one context and
 * then calls Create or the private Update, each of which opens its own context. The row found by
 * the lookup therefore only picks the branch and is not the instance that gets saved.
 */
using FensaTix.Database.ResellerPortal;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.ResellerPortal
{
    public class ResellerPortal_FinancialEntitySiteLinksRepository
    {
        public System.Collections.Generic.List<FinancialEntitySiteLinks> GetAll()
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntitySiteLinks.ToList();
            }
        }

        public System.Collections.Generic.List<FinancialEntitySiteLinks> GetWhere(Expression<Func<FinancialEntitySiteLinks, bool>> where)
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntitySiteLinks.Where(where).ToList();
            }
        }

        public void Create(FinancialEntitySiteLinks entity)
        {
            using (var db = new ResellerPortalContext())
            {
                // Add marks the entity as new; after SaveChanges any store-generated values are
                // written back into the same object, so CreateAndReturnEntity hands the caller's
                // own object back carrying them.
                db.FinancialEntitySiteLinks.Add(entity);
                db.SaveChanges();
            }
        }

        public FinancialEntitySiteLinks CreateAndReturnEntity(FinancialEntitySiteLinks entity)
        {
            Create(entity);

            return entity;
        }

        public void BulkUpdate(System.Collections.Generic.List<FinancialEntitySiteLinks> entity)
        {
            using (var db = new ResellerPortalContext())
            {
                // UpdateRange marks every item as modified, so all of each item's columns are
                // written from the passed object and every item needs its key set; BulkSaveChanges
                // then persists the whole set.
                db.FinancialEntitySiteLinks.UpdateRange(entity);
                db.BulkSaveChanges();
            }
        }

        public void Delete(FinancialEntitySiteLinks entity)
        {
            using (var db = new ResellerPortalContext())
            {
                // This context has never tracked the object, so Remove attaches it first and marks
                // it deleted; only its key has to be set.
                db.FinancialEntitySiteLinks.Remove(entity);
                db.SaveChanges();
            }
        }

        private void Update(FinancialEntitySiteLinks existingEntity, FinancialEntitySiteLinks newEntity)
        {
            using (var db = new ResellerPortalContext())
            {
                // Only newEntity is attached and saved, so every column takes its value from it,
                // nulls included.
                db.FinancialEntitySiteLinks.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void Upsert(FinancialEntitySiteLinks newEntity)
        {
            using (var db = new ResellerPortalContext())
            {
                // The match is by Id only, so an Id with no row, such as the default on a new
                // object, takes the Create branch.
                var entity = db.FinancialEntitySiteLinks.FirstOrDefault(x => newEntity.Id == x.Id);

                if (entity == null)
                {
                    Create(newEntity);
                }
                else
                {
                    Update(entity, newEntity);
                }
            }
        }
    }
}

/*
 * Keeps SiteFloorplanDetails rows through one RetailCamControlPanelContext per repository
 * instance. It offers insert, batch insert, batch delete, a filtered read and an Id-matched
 * upsert. Each batch call uses one SaveChanges inside one transaction, so a list is written or
 * rolled back as a unit. Upsert sends unmatched entities to Create and matched ones to the private
 * Update, which copies values onto the tracked row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class SiteFloorplanDetailsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public SiteFloorplanDetailsRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Taking the Id from the found row keeps SetValues from writing a different key onto the
        /// tracked entity.
        /// </summary>
        private void Update(SiteFloorplanDetails existingEntity, SiteFloorplanDetails newEntity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            dbCtx.Commit();
            db.SaveChanges();
        }

        public void Create(SiteFloorplanDetails entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            
            db.SiteFloorplanDetails.Add(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        public void CreateRange(List<SiteFloorplanDetails> entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.SiteFloorplanDetails.AddRange(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }


        /// <summary>
        /// RemoveRange attaches any entity the context is not tracking and marks it deleted. Each
        /// key must therefore match a stored row, or SaveChanges reports that no row was affected.
        /// </summary>
        public void DeleteRange(List<SiteFloorplanDetails> entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.SiteFloorplanDetails.RemoveRange(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        public void Upsert(SiteFloorplanDetails newEntity)
        {
            // With no row for this Id the entity is inserted. Otherwise all its values replace the
            // stored ones.
            var existingEntity = db.SiteFloorplanDetails.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }



        /// <summary>
        /// The filter is applied to the DbSet, so it is translated into the query and only matching
        /// rows are loaded.
        /// </summary>
        public List<SiteFloorplanDetails> GetWhere(Expression<System.Func<SiteFloorplanDetails, bool>> where)
        {
            return db.SiteFloorplanDetails.Where(where).ToList<SiteFloorplanDetails>();
        }


    }
}

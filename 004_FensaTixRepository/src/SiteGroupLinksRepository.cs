/*
 * Reads and writes SiteGroupLinks rows, keyed by a long Id, through a RetailCamControlPanelContext
 * created per repository instance. Reads return a list or a single row from a filter the caller
 * supplies. BulkCreate and BulkDelete save a whole list in one transaction. BulkUpdate and Upsert
 * look each entity up by Id and pass matches to the private Update, which runs its own transaction
 * for each row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class SiteGroupLinksRepository
    {
        private readonly RetailCamControlPanelContext db;

        public SiteGroupLinksRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Taking the Id from the found row means SetValues copies every other value but leaves the
        /// key as stored.
        /// </summary>
        private void Update(SiteGroupLinks existingEntity, SiteGroupLinks newEntity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbCtx.Commit();
        }

        public List<SiteGroupLinks> GetWhere(Expression<System.Func<SiteGroupLinks, bool>> where)
        {
            return db.SiteGroupLinks.Where(where).ToList<SiteGroupLinks>();
        }

        /// <summary>
        /// Returns the first matching row, or null. Without an ordering, which of several matches
        /// comes back is not fixed here.
        /// </summary>
        public SiteGroupLinks GetSiteGroupLink(Expression<System.Func<SiteGroupLinks, bool>> where)
        {
            return db.SiteGroupLinks.Where(where).FirstOrDefault<SiteGroupLinks>();
        }

        public List<SiteGroupLinks> GetSiteGroupLinks(Expression<System.Func<SiteGroupLinks, bool>> where)
        {
            return db.SiteGroupLinks.Where(where).ToList<SiteGroupLinks>();
        }

        public void Create(SiteGroupLinks entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.SiteGroupLinks.Add(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        /// <summary>
        /// All links are inserted with one SaveChanges, so either the whole list is committed or
        /// none of it is.
        /// </summary>
        public void BulkCreate(List<SiteGroupLinks> entityList)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.SiteGroupLinks.AddRange(entityList);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        /// <summary>
        /// Each entity is looked up and updated in its own transaction, so earlier updates stay
        /// committed if a later one throws. Entities whose Id has no stored row are skipped without
        /// error. For a list with Ids 3 and 9 where only 3 exists, one row is updated and 9 is
        /// ignored.
        /// </summary>
        public void BulkUpdate(List<SiteGroupLinks> entityList)
        {
            foreach (var entity in entityList)
            {
                var existingEntity = db.SiteGroupLinks.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        public void BulkDelete(List<SiteGroupLinks> entityList)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.SiteGroupLinks.RemoveRange(entityList);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        public long CreateAndReturnId(SiteGroupLinks entity)
        {
            Create(entity);
            return entity.Id;
        }

        /// <summary>
        /// Unlike BulkUpdate, an Id with no stored row leads to an insert rather than a skip.
        /// </summary>
        public void Upsert(SiteGroupLinks newEntity)
        {
            var existingEntity = db.SiteGroupLinks.FirstOrDefault(x => newEntity.Id == x.Id);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<SiteGroupLinks> GetAll()
        {
            return db.SiteGroupLinks.ToList();
        }

        /// <summary>
        /// Uses First rather than FirstOrDefault, so it throws InvalidOperationException when no
        /// row has this Id, where the other lookups here return null.
        /// </summary>
        public SiteGroupLinks GetOneById(long id)
        {
            return db.SiteGroupLinks.First(area => area.Id == id);
        }
    }
}

/*
 * Lists, inserts and deletes SiteVerificationVideoLink rows through one WorkspaceContext held for
 * the life of the repository. Each write opens an explicit transaction, saves, and commits only
 * after SaveChanges returns. If the save throws, the using declaration disposes the uncommitted
 * transaction, which rolls it back.
 */
using FensaTix.Database.Workspace;
using System.Linq;
using System.Linq.Expressions;
using System;
using System.Collections.Generic;
namespace FensaTix.Repository.Workspace
{
    public class Workspace_SiteVerificationVideoLinkRepository
    {
        readonly WorkspaceContext db;
        public Workspace_SiteVerificationVideoLinkRepository()
        {
            db = new WorkspaceContext();

        }
        public List<SiteVerificationVideoLink> GetAll()
        {
            // Tracked query on the shared context, so returned rows stay attached for later Delete
            // calls on this instance.
            return db.SiteVerificationVideoLink.ToList();
        }
        public List<SiteVerificationVideoLink> GetWhere(Expression<Func<SiteVerificationVideoLink, bool>> where)
        {
            return db.SiteVerificationVideoLink.Where(where).ToList();
        }

        public void Create(SiteVerificationVideoLink entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.SiteVerificationVideoLink.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }

        public void CreateRange(List<SiteVerificationVideoLink> entity)
        {
            using var tran = db.Database.BeginTransaction();
            // All added rows are saved in one call inside the transaction, so either every element
            // is inserted or none is.
            db.SiteVerificationVideoLink.AddRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void Delete(SiteVerificationVideoLink entity)
        {
            using var tran = db.Database.BeginTransaction();

            db.SiteVerificationVideoLink.Remove(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void DeleteRange(List<SiteVerificationVideoLink> entity)
        {
            using var tran = db.Database.BeginTransaction();

            // Elements need only valid keys: RemoveRange attaches detached ones and marks them all
            // Deleted.
            db.SiteVerificationVideoLink.RemoveRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
    }
}

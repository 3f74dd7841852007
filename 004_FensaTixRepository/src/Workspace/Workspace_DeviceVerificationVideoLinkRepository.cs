/*
 * Stores and reads device verification video link rows through one WorkspaceContext made when the
 * repository is built, so every call on an instance shares one change tracker. Reads turn the
 * query into a list at once. Each write adds or removes entities, calls SaveChanges once inside
 * its own database transaction, and commits only after the save returns.
 */
#region NameSpaces...
using FensaTix.Database.Workspace;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
#endregion NameSpaces...

namespace FensaTix.Repository.Workspace
{
    public class Workspace_DeviceVerificationVideoLinkRepository
    {
        #region Constructor...
        /// <summary>
        /// The context lives as long as the repository, and rows it returns stay tracked by it, so
        /// Delete and DeleteRange can take objects that GetAll or GetWhere on this same instance
        /// returned.
        /// </summary>
        private readonly WorkspaceContext db;

        public Workspace_DeviceVerificationVideoLinkRepository()
        {
            db = new WorkspaceContext();
        }
        #endregion Constructor...
        public List<DeviceVerificationVideoLink> GetAll()
        {
            return db.DeviceVerificationVideoLink.ToList();
        }
        /// <summary>
        /// The expression is handed to the query provider and translated rather than run in memory,
        /// so it can only use members and operations that the provider can turn into a database
        /// query.
        /// </summary>
        public List<DeviceVerificationVideoLink> GetWhere(Expression<System.Func<DeviceVerificationVideoLink, bool>> where)
        {
            return db.DeviceVerificationVideoLink.Where(where).ToList();
        }
        public void Create(DeviceVerificationVideoLink entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceVerificationVideoLink.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// An empty list adds nothing, and SaveChanges then writes no rows.
        /// </summary>
        public void CreateRange(List<DeviceVerificationVideoLink> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceVerificationVideoLink.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void Delete(DeviceVerificationVideoLink entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceVerificationVideoLink.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        public void DeleteRange(List<DeviceVerificationVideoLink> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.DeviceVerificationVideoLink.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

    }
}

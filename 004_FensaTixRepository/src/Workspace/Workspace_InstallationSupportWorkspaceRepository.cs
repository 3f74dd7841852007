/*
 * Creates, updates and queries installation support workspace rows on one shared context. Upsert
 * decides by Id: if no row has that Id the entity is inserted, otherwise the stored row gets the
 * new values. Create and Update are public as well, so a caller can pass Update a row it already
 * got from GetWhere on this same repository, because that row is tracked by the same context.
 */
using FensaTix.Database.Workspace;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System;
using System.Transactions;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_InstallationSupportWorkspaceRepository
    {
        #region Constructor...
        private readonly WorkspaceContext db;

        public Workspace_InstallationSupportWorkspaceRepository()
        {
            db = new WorkspaceContext();
        }
        #endregion Constructor...


        #region One Entity Method...
        public void Create(InstallationSupportWorkspace entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.InstallationSupportWorkspace.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        /// <summary>
        /// After SaveChanges, any values the database generates, such as an identity key, are
        /// written back into this same instance. That is why the argument itself is returned.
        /// </summary>
        public InstallationSupportWorkspace CreateAndReturnEntity(InstallationSupportWorkspace entity)
        {
            Create(entity);
            return entity;
        }
        public void Update(InstallationSupportWorkspace existingEntity, InstallationSupportWorkspace newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The existing row's Id always wins. When Update is called directly with a newEntity
            // that carries another Id, that Id on newEntity is overwritten by the call.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        #endregion One Entity Method...

        #region public Members...
        public void Upsert(InstallationSupportWorkspace newEntity)
        {
            var entity = db.InstallationSupportWorkspace.FirstOrDefault(x => x.Id == newEntity.Id);
            //entity is null then just create the entity
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                //else update exiting entity;
                Update(entity, newEntity);
            }
        }
        /// <summary>
        /// Results stay tracked by the shared context and can be passed back to Update.
        /// </summary>
        public List<InstallationSupportWorkspace> GetWhere(Expression<Func<InstallationSupportWorkspace, bool>> where)
        {
            return db.InstallationSupportWorkspace.Where(where).ToList();
        }
        #endregion public Members...

    }
}

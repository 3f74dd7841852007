/*
 * Manages ServerIdentifications rows through a RetailCamControlPanelContext created per repository
 * instance. Single and range inserts and deletes are each saved and committed in one transaction.
 * ThisServer builds on GetWhere to pick a row that carries a Guid. IsStagingServer compares a
 * supplied identifier with a fixed value without touching the database. Upsert matches on Id to
 * choose Create or the private Update.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class ServerIdentificationRepository
    {
        private readonly RetailCamControlPanelContext db;

        public ServerIdentificationRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(ServerIdentifications existingEntity, ServerIdentifications newEntity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            dbCtx.Commit();
            db.SaveChanges();
        }


        public void Create(ServerIdentifications entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            
            db.ServerIdentifications.Add(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        /// <summary>
        /// The whole list goes through one SaveChanges inside one transaction, so a failure on any
        /// entity rolls back the batch. An empty list saves nothing.
        /// </summary>
        public void CreateRange(List<ServerIdentifications> entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.ServerIdentifications.AddRange(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        /// <summary>
        /// Uses plain string equality, which is ordinal and case-sensitive. The same GUID written
        /// in lowercase or with braces returns false, and so does null.
        /// </summary>
        public bool IsStagingServer(string serverGuid)
        {
            return serverGuid == "2ACE059E-1402-4477-940B-385649A7CC30";
        }

        public ServerIdentifications ThisServer()
        {
            // GetWhere loads every row with a non-empty Guid, then FirstOrDefault picks one in
            // memory. The query has no ordering, so this code does not fix which row comes back
            // when several qualify. It returns null when none do.
            var thisServer = GetWhere(w => !string.IsNullOrEmpty(w.Guid)).FirstOrDefault();


            return thisServer;
        }

        public List<ServerIdentifications> GetWhere(System.Linq.Expressions.Expression<System.Func<ServerIdentifications, bool>> whereClause)
        {
            return db.ServerIdentifications.Where(whereClause).ToList();
        }

        /// <summary>
        /// Removes the listed entities together, rolled back as a unit if SaveChanges fails.
        /// </summary>
        public void DeleteRange(List<ServerIdentifications> entity)
        {
            using var dbCtx = db.Database.BeginTransaction();
            db.ServerIdentifications.RemoveRange(entity);
            
            db.SaveChanges();
            dbCtx.Commit();
        }

        public void Upsert(ServerIdentifications newEntity)
        {
            // Matches on Id only. An entity whose Id is not stored is inserted as new.
            var existingEntity = db.ServerIdentifications.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<ServerIdentifications> GetAll()
        {
            return db.ServerIdentifications.ToList();
        }
    }
}

/*
 * Manages stored credential rows through one database context held by the repository. Creates,
 * deletes and upserts each run in their own transaction and save. Upserts and bulk updates find
 * the stored row by Id and copy the new values onto it through the private Update. Queries return
 * materialised lists of all rows or of a caller-supplied filter, or a single row by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository
{
  using Database = FensaTix.Database.RetailCamControlPanel;

  public class BetaCubeCredentialsRepository
    {
        private readonly Database.RetailCamControlPanelContext db;
        public BetaCubeCredentialsRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }
        #region Private Methods
        /// <summary>
        /// newEntity takes the stored Id so the copied values keep the tracked row's key. The
        /// copied values reach the database through the SaveChanges call at the end.
        /// </summary>
        private void Update(Database.BetaCubeCredentials existingEntity, Database.BetaCubeCredentials newEntity)
        {
            using var tran = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            var entry = db.Entry(existingEntity);

            entry.CurrentValues.SetValues(newEntity);
            tran.Commit();
            db.SaveChanges();
        }
        #endregion
        public void Create(Database.BetaCubeCredentials entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BetaCubeCredentials.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        /// <summary>
        /// Returns the same instance it was given, after Create has saved it, so any key the
        /// database generated is already set on it.
        /// </summary>
        public Database.BetaCubeCredentials CreateAndReturnEntity(Database.BetaCubeCredentials entity)
        {
            Create(entity);
            return entity;
        }
        public void CreateRange(List<Database.BetaCubeCredentials> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BetaCubeCredentials.AddRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        /// <summary>
        /// Each item is looked up and updated on its own, with its own transaction and save, so
        /// items saved earlier in the loop stay saved if a later one throws. Items whose Id matches
        /// no row are skipped, not created, and an empty list does nothing.
        /// </summary>
        public void BulkUpdate(List<Database.BetaCubeCredentials> entityList)
        {
            foreach (var entity in entityList)
            {
                var oldData = db.BetaCubeCredentials.FirstOrDefault(x => (entity.Id == x.Id));
                if (oldData == null)
                {
                    continue;
                }
                Update(oldData, entity);

            }
        }
        public void Delete(Database.BetaCubeCredentials entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BetaCubeCredentials.Remove(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void DeleteRange(List<Database.BetaCubeCredentials> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BetaCubeCredentials.RemoveRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void Upsert(Database.BetaCubeCredentials newEntity)
        {
            var existingEntity = db.BetaCubeCredentials.FirstOrDefault(x => x.Id == newEntity.Id);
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
        /// The filter is an expression tree, so it is translated into the database query instead of
        /// being run over loaded rows.
        /// </summary>
        public List<Database.BetaCubeCredentials> GetWhere(Expression<Func<Database.BetaCubeCredentials, bool>> whereClause)
        {
            return db.BetaCubeCredentials.Where(whereClause).ToList();
        }
        public List<Database.BetaCubeCredentials> GetAll()
        {
            return db.BetaCubeCredentials.ToList();
        }
        public Database.BetaCubeCredentials GetOneById(long Id)
        {
            // Returns null when no row has this Id.
            return db.BetaCubeCredentials.FirstOrDefault(x => x.Id == Id);
        }
    }
}

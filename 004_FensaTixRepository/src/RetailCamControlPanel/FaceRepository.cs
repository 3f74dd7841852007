/*
 * Reads and writes Faces through a RetailCamControlPanelContext held by each repository instance.
 * Upsert is the only route to the private Update: it looks the Id up, then either copies the new
 * values onto the stored row or adds the object through Create. Each write runs inside its own
 * transaction, declared with a using statement so that it is disposed when the method returns.
 */
using AutoMapper;
using Repo = FensaTix.Repository;
using Newtonsoft.Json;
using FensaTix.Database.RetailCamControlPanel;

using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Bson;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using MongoDB.Bson.Serialization.Serializers;
using MongoDB.Bson.Serialization;
using FensaTix.Utility;

namespace FensaTix.Repository.RetailCamControlPanel
{
    using Database = FensaTix.Database.RetailCamControlPanel;

    public class FaceRepository
    {
        private readonly Database.RetailCamControlPanelContext db;

        public FaceRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }

        #region Update
        private void Update(Database.Faces existingEntity, Database.Faces newEntity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();

            // The key is copied so SetValues updates only the other values of the tracked row.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }
        #endregion

        #region Create
        public void Create(Database.Faces entity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();

            db.Faces.Add(entity);
            try
            {
                db.SaveChanges();
            }
            catch
            {
                // Detaching the failed entity removes it from the shared context, so it is not
                // left in the Added state and retried by the next SaveChanges of any other call.
                // The exception is then rethrown, and the uncommitted transaction is rolled back
                // on disposal.
                db.Entry(entity).State = EntityState.Detached;
                throw;
            }
            transaction.Commit();
        }
        #endregion

        /// <summary>
        /// Create keeps newEntity's Id, so an unmatched Id is inserted as given.
        /// </summary>
        public void Upsert(Database.Faces newEntity)
        {
            Database.Faces existingEntity = db.Faces.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingEntity == null)
                Create(newEntity);
            else
                Update(existingEntity, newEntity);
        }

        #region Reads
        public List<Database.Faces> GetWhere(Expression<Func<Database.Faces, bool>> whereClause)
        {
            return db.Faces.Where(whereClause).ToList();
        }
        public List<Database.Faces> GetAll()
        {
            return db.Faces.ToList();
        }
        #endregion

        #region Delete
        /// <summary>
        /// The transaction is disposed on exit, so an exception in SaveChanges rolls it back on the
        /// shared context.
        /// </summary>
        public void Delete(Faces entity)
        {
            using IDbContextTransaction transaction = db.Database.BeginTransaction();
            db.Faces.Remove(entity);
            db.SaveChanges();
            transaction.Commit();
        }
        #endregion
    }
}

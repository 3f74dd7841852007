/*
 * Reads and writes AnnouncementMessages through a RetailCamControlPanelContext that each
 * repository instance creates and keeps. Create, Update and Delete each wrap their single
 * SaveChanges in an explicit database transaction, which is committed only after the save returns.
 * Create assigns no Id. Update is public and expects the caller to supply the stored row.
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

    public class AnnouncementMessageRepository
    {
        private readonly Database.RetailCamControlPanelContext db;

        public AnnouncementMessageRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }

        #region Update
        /// <summary>
        /// SetValues acts on the entry this context holds for existingEntity, so existingEntity
        /// should be an object read through this same repository instance. Its Id is copied to
        /// newEntity so the key stays unchanged.
        /// </summary>
        public void Update(Database.AnnouncementMessages existingEntity, Database.AnnouncementMessages newEntity)
        {
            // The transaction is disposed on leaving the block, which rolls it back if
            // SaveChanges throws.
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        #endregion

        #region Create
        public void Create(Database.AnnouncementMessages entity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                // Items keep the Id they arrive with, since none is assigned here.
                db.AnnouncementMessages.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        #endregion

        #region Reads
        public List<Database.AnnouncementMessages> GetWhere(Expression<Func<Database.AnnouncementMessages, bool>> whereClause)
        {
            return db.AnnouncementMessages.Where(whereClause).ToList();
        }
        public List<Database.AnnouncementMessages> GetAll()
        {
            return db.AnnouncementMessages.ToList();
        }
        #endregion

        #region Delete
        public void Delete(AnnouncementMessages entity)
        {
            using (IDbContextTransaction transaction = db.Database.BeginTransaction())
            {
                // Remove marks the entity as deleted, attaching it first if this context does not
                // track it yet.
                db.AnnouncementMessages.Remove(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        #endregion
    }
}

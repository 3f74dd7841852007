/*
 * Keeps AllServerBranches rows in step with incoming data through a context created for each
 * repository instance. Create and CreateRange insert rows, and DeleteRange removes them. Upsert
 * and BulkUpdate look each item up by Id and copy its values onto the tracked stored row through
 * the private Update. When no row matches, Upsert inserts the item and BulkUpdate skips it. The
 * read methods return new lists, and GetOneById returns null when no row has the Id.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using FensaTix.Database;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_AllServerBranchesRepository
    {
        /// <summary>
        /// Shared by every method, so the rows loaded by a lookup stay tracked and are the rows
        /// that Update changes.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public CSC_AllServerBranchesRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// Both callers find existingEntity by newEntity.Id, so the Id assignment keeps the key
        /// equal and SetValues copies only the other property values onto the tracked row. The
        /// caller's object is changed in place.
        /// </summary>
        private void Update(AllServerBranches existingEntity, AllServerBranches newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            // SetValues marks as modified only the properties whose values differ, so SaveChanges
            // writes just those columns.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(AllServerBranches entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerBranches.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void CreateRange(List<AllServerBranches> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerBranches.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Each item costs its own lookup query and its own save, so items updated before a failing
        /// one stay saved.
        /// </summary>
        public void BulkUpdate(List<AllServerBranches> entityList)
        {
            foreach (var entity in entityList)
            {
                // A missing Id yields null, and such an item is skipped.
                var existingEntity = db.AllServerBranches.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        public void DeleteRange(List<AllServerBranches> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.AllServerBranches.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// For example, an entity with Id 5 updates row 5 when that row exists and is otherwise
        /// inserted through Create, which rolls back if the insert fails.
        /// </summary>
        public void Upsert(AllServerBranches newEntity)
        {
            var existingEntity = db.AllServerBranches.FirstOrDefault(
                x => x.Id == newEntity.Id);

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
        /// GetManyByCompanyId -  Standard CRUD operation
        /// 
        /// Getting all branches by company id
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public List<AllServerBranches> GetManyByCompanyId(long companyId)
        {
            return db.AllServerBranches.Where(
                x => x.CompanyId == companyId)
                .ToList();
        }


        /// <summary>
        /// GetWhere -  Standard CRUD operation
        /// 
        /// Getting all branches matching the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<AllServerBranches> GetWhere(Expression<Func<AllServerBranches, bool>> whereClause)
        {
            return db.AllServerBranches.Where(whereClause)
                .ToList();
        }

        public List<AllServerBranches> GetAll()
        {
            return db.AllServerBranches
                .ToList();
        }

        public AllServerBranches GetOneById(long branchId)
        {
            return db.AllServerBranches
                .FirstOrDefault(branch => branch.Id == branchId);
        }
    }
}

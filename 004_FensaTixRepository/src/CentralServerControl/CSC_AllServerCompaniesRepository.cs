/*
 * Manages AllServerCompanies rows through a RetailCamControlPanelContext owned by each repository
 * instance. Inserts and deletes save inside a transaction that is committed only after SaveChanges
 * succeeds. Upsert and BulkUpdate find a stored row with the same Id and overwrite its values
 * through the private Update. When no row is found, Upsert inserts the item and BulkUpdate skips
 * it. The read methods filter on Id, on CompanyId or on a caller's expression and return lists or
 * a single row.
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
    public class CSC_AllServerCompaniesRepository
    {
        /// <summary>
        /// Entities loaded here stay tracked for the repository's lifetime, so the row found by a
        /// lookup is the same object that Update changes.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
        public CSC_AllServerCompaniesRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        private void Update(AllServerCompanies existingEntity, AllServerCompanies newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Keeps the key equal to the tracked row's key, because EF Core does not allow the key
            // of a tracked entity to be changed through SetValues.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Create(AllServerCompanies entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerCompanies.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        public void CreateRange(List<AllServerCompanies> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerCompanies.AddRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Updates run one item at a time, each with its own query and save. An empty list does
        /// nothing.
        /// </summary>
        public void BulkUpdate(List<AllServerCompanies> entityList)
        {
            foreach (var entity in entityList)
            {
                // An item whose Id has no stored row is skipped.
                var existingEntity = db.AllServerCompanies.FirstOrDefault(x => entity.Id == x.Id);
                if (existingEntity == null)
                {
                    continue;
                }
                Update(existingEntity, entity);
            }
        }

        public void DeleteRange(List<AllServerCompanies> entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.AllServerCompanies.RemoveRange(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Any Id that matches no stored row sends the entity to Create with the Id it carries.
        /// </summary>
        public void Upsert(AllServerCompanies newEntity)
        {
            var existingEntity = db.AllServerCompanies.FirstOrDefault(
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
        /// Getting all AllServerCompanies by company id
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public List<AllServerCompanies> GetManyByCompanyId(long companyId)
        {
            // Filters on the row's CompanyId column, so the list may hold several rows or none.
            return db.AllServerCompanies.Where(
                x => x.CompanyId == companyId)
                .ToList();
        }


        /// <summary>
        /// GetWhere -  Standard CRUD operation
        /// 
        /// Getting all AllServerCompanies matching the where clause
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<AllServerCompanies> GetWhere(Expression<Func<AllServerCompanies, bool>> whereClause)
        {
            return db.AllServerCompanies.Where(whereClause)
                .ToList();
        }

        public List<AllServerCompanies> GetAll()
        {
            return db.AllServerCompanies
                .ToList();
        }

        /// <summary>
        /// The branchId argument is compared with the company row's Id. The result is null when
        /// nothing matches.
        /// </summary>
        public AllServerCompanies GetOneById(long branchId)
        {
            return db.AllServerCompanies
                .FirstOrDefault(branch => branch.Id == branchId);
        }
    }
}

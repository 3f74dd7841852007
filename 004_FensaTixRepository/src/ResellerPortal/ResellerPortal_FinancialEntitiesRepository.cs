/*
 * Provides full read and write access to FinancialEntities through ResellerPortalContext. Every
 * method creates and disposes its own context, so entities passed in are handled as detached and
 * nothing is cached between calls. Create and CreateAndReturnEntity share one insert path.
 */
using FensaTix.Database.ResellerPortal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.ResellerPortal
{
    public class ResellerPortal_FinancialEntitiesRepository
    {
        public List<FinancialEntities> GetAll()
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntities.ToList();
            }
        }

        public List<FinancialEntities> GetWhere(Expression<Func<FinancialEntities, bool>> @where)
        {
            using (var db = new ResellerPortalContext())
            {
                return db.FinancialEntities.Where(@where).ToList();
            }
        }

        /// <summary>
        /// Update attaches the entity and marks every property modified, so all columns are
        /// overwritten with the instance's values, including ones the caller left at their
        /// defaults.
        /// </summary>
        public void Update(FinancialEntities entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.FinancialEntities.Update(entity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Delegates to CreateAndReturnEntity and discards its result, so both insert entry points
        /// share one implementation.
        /// </summary>
        public void Create(FinancialEntities entity)
        {
            CreateAndReturnEntity(entity);
        }

        public FinancialEntities CreateAndReturnEntity(FinancialEntities entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.FinancialEntities.Add(entity);
                db.SaveChanges();
            }
            return entity;
        }

        /// <summary>
        /// All listed entities are attached as modified in a single context and written by one
        /// BulkSaveChanges call.
        /// </summary>
        public void BulkUpdate(List<FinancialEntities> entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.FinancialEntities.UpdateRange(entity);
                db.BulkSaveChanges();
            }
        }


        /// <summary>
        /// The entity's key must match an existing row; when no row is affected, SaveChanges
        /// throws.
        /// </summary>
        public void Delete(FinancialEntities entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.FinancialEntities.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}

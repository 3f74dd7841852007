/*
 * Reads and writes Companies rows through ResellerPortalContext. Every method opens a fresh
 * context and disposes it before returning, so no tracked state survives between calls. Entities
 * returned by GetAll or GetWhere are therefore detached when they are passed back to BulkUpdate or
 * Delete, which attach them again in their own context.
 */
using FensaTix.Database.ResellerPortal;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.ResellerPortal
{
    public class ResellerPortal_CompaniesRepository
    {
        public List<Companies> GetAll()
        {
            using (var db = new ResellerPortalContext())
            {
                return db.Companies.ToList();
            }
        }

        /// <summary>
        /// The filter is an expression tree, so EF Core can build it into the query instead of
        /// loading every row first.
        /// </summary>
        public List<Companies> GetWhere(Expression<Func<Companies, bool>> @where)
        {
            using (var db = new ResellerPortalContext())
            {
                return db.Companies.Where(@where).ToList();
            }
        }

        public void Create(Companies entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.Companies.Add(entity);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// SaveChanges writes store-generated keys back onto the same instance, so the returned
        /// object is the argument itself, now carrying any database-assigned values.
        /// </summary>
        public Companies CreateAndReturnEntity(Companies entity)
        {
            Create(entity);
            return entity;
        }

        /// <summary>
        /// UpdateRange marks every listed entity and all its properties as modified, so each row is
        /// written in full.
        /// </summary>
        public void BulkUpdate(List<Companies> entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.Companies.UpdateRange(entity);
                db.BulkSaveChanges();
            }
        }

        /// <summary>
        /// Remove attaches a detached entity as deleted; if its key matches no row, SaveChanges
        /// throws because no row was affected.
        /// </summary>
        public void Delete(Companies entity)
        {
            using (var db = new ResellerPortalContext())
            {
                db.Companies.Remove(entity);
                db.SaveChanges();
            }
        }
    }
}

/*
 * Gives CRUD access to company entity link rows, opening a fresh context in every method and
 * disposing it before returning. Entities returned by GetAll or GetWhere are therefore no longer
 * tracked. Update and Delete attach whatever object they are given to a new context, and the bulk
 * methods add or remove a whole list before one BulkSaveChanges call.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
   public class CompanyEntityLinksRepository
    {
        public void Insert(CompanyEntityLinks entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyEntityLinks.Add(entity);
                db.SaveChanges();
            }
        }

        public IEnumerable<CompanyEntityLinks> GetAll()
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.CompanyEntityLinks.ToList();
            }
        }

        /// <summary>
        /// The predicate is a Func, not an Expression, so Where binds to the in-memory LINQ
        /// overload: the whole table is read and then filtered in memory.
        /// </summary>
        public IEnumerable<CompanyEntityLinks> GetWhere(Func<CompanyEntityLinks, bool> where)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.CompanyEntityLinks.Where(where).ToList();
            }
        }

        public void Update(CompanyEntityLinks entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // Setting the state to Modified attaches the entity and flags every property, so
                // all columns are written from the passed object, not only the ones that changed.
                db.Entry(entity).State = EntityState.Modified;
                db.SaveChanges();
            }
        }

        public void Delete(CompanyEntityLinks entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyEntityLinks.Remove(entity);
                db.SaveChanges();
            }
        }
        public void BulkCreate(List<CompanyEntityLinks> entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyEntityLinks.AddRange(entity);
                db.BulkSaveChanges();
            }
        }
        public void BulkDelete(List<CompanyEntityLinks> entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyEntityLinks.RemoveRange(entity);
                db.BulkSaveChanges();
            }
        }
    }
}

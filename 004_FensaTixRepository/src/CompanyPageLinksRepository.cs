/*
 * Gives CRUD access to company page link rows, with a new context opened and disposed inside each
 * method, so no entity stays tracked between calls. Reads materialize with ToList before the
 * context closes. Update attaches the caller's object as Modified, Delete resolves a string id to
 * the row, and the bulk methods pass whole lists to BulkSaveChanges.
 */
using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class CompanyPageLinksRepository
    {
        public void Insert(CompanyPageLinks entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyPageLinks.Add(entity);
                db.SaveChanges();
            }
        }

        public IEnumerable<CompanyPageLinks> GetAll()
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.CompanyPageLinks.ToList();
            }
        }

        /// <summary>
        /// Because the filter is a Func, all rows are loaded and the predicate runs in memory
        /// rather than in the database query.
        /// </summary>
        public IEnumerable<CompanyPageLinks> GetWhere(Func<CompanyPageLinks, bool> where)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                return db.CompanyPageLinks.Where(where).ToList();
            }
        }

        public void Update(CompanyPageLinks entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.Entry(entity).State = EntityState.Modified;
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Find looks the row up by primary key; the id comes as a string and is parsed to the long key.
        /// </summary>
        public void Delete(string id)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // long.Parse throws before any query runs on text that is not a whole number or
                // falls outside the long range, for example "12a" or "99999999999999999999".
                var entity = db.CompanyPageLinks.Find(long.Parse(id));
                db.CompanyPageLinks.Remove(entity);
                db.SaveChanges();
            }
        }
        public void BulkCreate(List<CompanyPageLinks> entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyPageLinks.AddRange(entity);
                db.BulkSaveChanges();
            }
        }
        public void BulkDelete(List<CompanyPageLinks> entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.CompanyPageLinks.RemoveRange(entity);
                db.BulkSaveChanges();
            }
        }
    }
}

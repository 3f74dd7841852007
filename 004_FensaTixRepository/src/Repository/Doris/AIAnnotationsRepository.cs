/*
 * Reads and inserts AIAnnotations rows. Each method opens its own DorisContext, does one query or
 * one save, and disposes it, so no state is kept between calls and the returned entities are not
 * tracked by any context.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Repository.Doris
{
    public class AIAnnotationsRepository
    {
        public AIAnnotationsRepository()
        {

        }

        public List<Database.Doris.AIAnnotations> GetWhere(Expression<Func<Database.Doris.AIAnnotations, bool>> where)
        {
            List<Database.Doris.AIAnnotations> result = new List<Database.Doris.AIAnnotations>();
            using (var db = new DorisContext())
            {
                // The predicate is an expression tree, so it becomes part of the database query,
                // and ToList fetches the rows before the context is disposed.
                result = db.AIAnnotations.Where(where).ToList();
            }
            return result;
        }

        public void Create(Database.Doris.AIAnnotations entity)
        {
            using (var db = new DorisContext())
            {
                db.AIAnnotations.Add(entity);
                db.SaveChanges();
            }
        }

        public void BulkCreateSiteArea1hModifiedData(List<Database.Doris.AIAnnotations> model)
        {
            using (var db = new DorisContext())
            {
                // Every item is added before a single SaveChanges, so the whole list is written in
                // one save.
                db.AIAnnotations.AddRange(model);
                db.SaveChanges();
            }
        }
    }
}

/*
 * Inserts and queries AIImages rows. Each call opens a fresh DorisContext and disposes it before
 * returning, so the results come back detached.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Repository.Doris
{
    public class AIImagesRepository
    {

        public AIImagesRepository()
        {
        }

        public void Create(Database.Doris.AIImages entity)
        {
            using (var db = new DorisContext())
            {
                db.AIImages.Add(entity);
                db.SaveChanges();
            }
        }

        public List<Database.Doris.AIImages> GetWhere(Expression<Func<Database.Doris.AIImages, bool>> where)
        {
            List<Database.Doris.AIImages> result = new List<Database.Doris.AIImages>();
            using (var db = new DorisContext())
            {
                // The expression is translated into the database query rather than run in memory,
                // and ToList materialises the rows while the context is still open.
                result = db.AIImages.Where(where).ToList();
            }
            return result;
        }
    }
}

/*
 * Reads, inserts and deletes Miscellaneous rows, with each method opening its own
 * CentralServerControlContext in a using block so that the context lives only for that call.
 */
using FensaTix.Database.CentralServerControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.CentralServerControl
{
    public class CSC_MiscellaneousRepository
    {

        

        public CSC_MiscellaneousRepository()
        {
            
        }
        public List<Miscellaneous> GetAll()
        {
            // A table with no rows gives an empty list, never null, because ToList replaces this
            // initial list.
            List<Miscellaneous> entity = new List<Miscellaneous>();
            using (CentralServerControlContext db = new CentralServerControlContext())
            {
                entity = db.Miscellaneous.ToList();
            }
            return entity;
        }

        public List<Miscellaneous> GetWhere(Expression<Func<Miscellaneous, bool>> where)
        {
            List<Miscellaneous> entity = new List<Miscellaneous>();

           using ( CentralServerControlContext db = new CentralServerControlContext())
           {
                entity = db.Miscellaneous.Where(where).ToList();
           }
            return entity;
           
        }

        public void Create(Miscellaneous entity)
        {
           using(CentralServerControlContext db= new CentralServerControlContext())
            {
               db.Miscellaneous.Add(entity);
               db.SaveChanges();
            }
        }

        /// <summary>
        /// The context is new, so the entity does not need to have been read through it. Remove
        /// attaches it in the deleted state, and SaveChanges deletes the row that matches its key.
        /// </summary>
        public void Delete(Miscellaneous entity)
        {
            using (CentralServerControlContext db = new CentralServerControlContext())
            {

                db.Miscellaneous.Remove(entity);
                db.SaveChanges();
            }
        }

    }
}

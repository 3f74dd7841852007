/*
 * Creates, reads, deletes and upserts RegisteredFace rows, and each method opens its own
 * DorisContext. Upsert looks up a row by ID in one context and then calls Create or Update, each
 * of which opens a separate context for the write. Lists come back detached, so editing them has
 * no effect until they are passed back through these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;

namespace Repository.Doris
{
    public class RegisteredFaceRepository
    {
        private readonly DorisContext db;

        public RegisteredFaceRepository()
        {
        }

        #region Create and Update
        public void Create(Database.Doris.RegisteredFace entity)
        {
            using (var db = new DorisContext())
            {
                db.RegisteredFace.Add(entity);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// existingEntity comes from a different, already disposed context. Setting its state to
        /// Modified attaches it here and marks every column for the UPDATE. SetValues then copies
        /// newEntity's values onto it, and ID has already been copied first so the key stays the
        /// same.
        /// </summary>
        void Update(Database.Doris.RegisteredFace existingEntity, Database.Doris.RegisteredFace newEntity)
        {
            using (var db = new DorisContext())
            {
                newEntity.ID = existingEntity.ID;
                // update the parent entity
                db.Entry(existingEntity).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                // save the changes
                db.SaveChanges();
            }

        }
        public void Upsert(Database.Doris.RegisteredFace newEntity)
        {
            using (var db = new DorisContext())
            {
                // Rows are matched by ID only. A newEntity whose ID matches no row is inserted
                // exactly as given.
                Database.Doris.RegisteredFace existingEntity = db.RegisteredFace.FirstOrDefault(x => x.ID == newEntity.ID);
                if (existingEntity == null)
                {
                    Create(newEntity);
                }
                else
                {
                    Update(existingEntity, newEntity);
                }
            }
        }
        #endregion

        public List<Database.Doris.RegisteredFace> GetAll()
        {
            using (var db = new DorisContext())
            {
                return db.RegisteredFace.ToList();
            }
        }
        public void Delete(Database.Doris.RegisteredFace entity)
        {
            using (var db = new DorisContext())
            {
                // Setting the state to Deleted attaches the passed instance, so SaveChanges
                // removes the row by its key without loading it first.
                db.Entry(entity).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
                db.SaveChanges();
            }
        }

        public List<Database.Doris.RegisteredFace> GetWhere(Expression<Func<Database.Doris.RegisteredFace, bool>> where)
        {
            using (var db = new DorisContext())
            {
                List<Database.Doris.RegisteredFace> result = new List<Database.Doris.RegisteredFace>();
                result = db.RegisteredFace.Where(where).ToList();
                return result;
            }

        }
    }
}

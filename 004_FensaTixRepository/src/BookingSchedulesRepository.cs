/*
 * Reads and writes booking schedule rows through a database context that the repository creates
 * and keeps. Each add, delete or upsert is saved in its own transaction. Updates find the stored
 * row by Id and copy the new values onto it through the private Update, either for one row or for
 * each item of a list. Reads return lists of the whole table or of a filtered set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository
{
  using Database = FensaTix.Database.RetailCamControlPanel;

  public  class BookingSchedulesRepository
    {
        private readonly Database.RetailCamControlPanelContext db;
        public BookingSchedulesRepository()
        {
            db = new Database.RetailCamControlPanelContext();
        }
        #region Private Methods
        private void Update(Database.BookingSchedules existingEntity, Database.BookingSchedules newEntity)
        {
            using var tran = db.Database.BeginTransaction();
            // Keeps the tracked row's key. SetValues then copies the other values, which the
            // closing SaveChanges writes.
            newEntity.Id = existingEntity.Id;
            var entry = db.Entry(existingEntity);

            entry.CurrentValues.SetValues(newEntity);
            tran.Commit();
            db.SaveChanges();
        }
        #endregion
        public void Create(Database.BookingSchedules entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BookingSchedules.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        /// <summary>
        /// The Id is read after Create has saved, so any key generated by the database is the one
        /// returned, in string form, for example "15".
        /// </summary>
        public string CreateAndReturnId(Database.BookingSchedules entity)
        {
            Create(entity);
            return entity.Id.ToString();
        }
        public void CreateRange(List<Database.BookingSchedules> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BookingSchedules.AddRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        /// <summary>
        /// Rows are handled one by one, each with its own lookup, transaction and save. Unlike
        /// Upsert, entries whose Id is not stored are skipped rather than created.
        /// </summary>
        public void BulkUpdate(List<Database.BookingSchedules> entityList)
        {
            foreach (var entity in entityList)
            {
                var oldData = db.BookingSchedules.FirstOrDefault(x => (entity.Id == x.Id));
                if (oldData == null)
                {
                    continue;
                }
                Update(oldData, entity);

            }
        }
        public void DeleteRange(List<Database.BookingSchedules> entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.BookingSchedules.RemoveRange(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void Upsert(Database.BookingSchedules newEntity)
        {
            var existingEntity = db.BookingSchedules.FirstOrDefault(x => x.Id == newEntity.Id);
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
        /// Pass an expression such as x =&gt; x.Id &gt; 10. It runs in the database query, and the
        /// matches come back as a list.
        /// </summary>
        public List<Database.BookingSchedules> GetWhere(Expression<Func<Database.BookingSchedules, bool>> whereClause)
        {
            return db.BookingSchedules.Where(whereClause).ToList();
        }

        public List<Database.BookingSchedules> GetAll()
        {
            return db.BookingSchedules.ToList();
        }
    }
}

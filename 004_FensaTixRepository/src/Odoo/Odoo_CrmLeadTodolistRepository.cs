/*
 * Works on CrmLeadTodolists through a new OdooContext per method, so no entity stays tracked
 * between calls. Upsert looks the row up by Id. It then either inserts through
 * CreateAndReturnEntity or passes the found row to Update, which attaches it to another context,
 * overlays the incoming values and saves. Both branches return the entity the caller passed in,
 * with its Id set.
 */
using FensaTix.Database.Odoo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository.Odoo
{
    public class Odoo_CrmLeadTodolistRepository
    {

        public List<CrmLeadTodolist> GetAll()
        {
            using (var db = new OdooContext())
            {
                return db.CrmLeadTodolists.ToList();
            }

        }
        public List<CrmLeadTodolist> GetWhere(Expression<Func<CrmLeadTodolist, bool>> where)
        {

            using (var db = new OdooContext())
            {
                return db.CrmLeadTodolists.Where(where).ToList();
            }

        }
        public void Create(CrmLeadTodolist entity)
        {

            using (var db = new OdooContext())
            {
                db.CrmLeadTodolists.Add(entity);
                db.SaveChanges();
            }

        }
        public CrmLeadTodolist CreateAndReturnEntity(CrmLeadTodolist entity)
        {
            Create(entity);
            return entity;
        }
        public CrmLeadTodolist Upsert(CrmLeadTodolist newEntity)
        {
            using (var db = new OdooContext())
            {
                // The row found here belongs to this outer context, while CreateAndReturnEntity
                // and Update each open their own, so this context serves only the lookup.
                var oldEntity = db.CrmLeadTodolists.FirstOrDefault(x => x.Id == newEntity.Id);
                if (oldEntity == null)
                {
                    return CreateAndReturnEntity(newEntity);

                }
                else
                {
                    return Update(oldEntity, newEntity);
                }
            }
        }
        private CrmLeadTodolist Update(CrmLeadTodolist existingEntity, CrmLeadTodolist newEntity)
        {
            using (var db = new OdooContext())
            {
                //object we need to save so get the old object
                using var tran = db.Database.BeginTransaction();
                newEntity.Id = existingEntity.Id;

                // Attach puts the row read by Upsert into this new context as Unchanged, so
                // SetValues has an original snapshot to compare against and only the differing
                // properties are marked Modified.
                db.CrmLeadTodolists.Attach(existingEntity);
                //use help class ojbect to update value
                var d = db.Entry(existingEntity);
                //overide old value with the new ones
                d.CurrentValues.SetValues(newEntity);
                tran.Commit();

                db.SaveChanges();
                // Returns the caller's object, whose Id now equals the stored row's.
                return newEntity;
            }



        }
        public void BulkUpdate(List<CrmLeadTodolist> entity)
        {

            using (var db = new OdooContext())
            {
                // UpdateRange marks every element Modified, so each row is written in full
                // whatever changed.
                db.CrmLeadTodolists.UpdateRange(entity);
                db.BulkSaveChanges();


            }

        }
        public void Delete(CrmLeadTodolist entity)
        {

            using (var db = new OdooContext())
            {
                // A detached entity is attached by key and marked Deleted, so only its key needs
                // to be right.
                db.CrmLeadTodolists.Remove(entity);
                db.SaveChanges();
            }
        }

    }
}

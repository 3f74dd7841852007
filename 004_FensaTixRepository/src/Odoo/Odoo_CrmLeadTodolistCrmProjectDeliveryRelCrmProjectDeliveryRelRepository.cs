/*
 * Gives list, insert, bulk update and delete access to the CrmLeadTodolistCrmProjectDeliveryRels
 * set, opening a new OdooContext inside each method and disposing it when the method returns.
 * Nothing is kept between calls, so entities returned by GetAll or GetWhere are detached once
 * their context closes. Callers pass such entities back to BulkUpdate or Delete, which attach them
 * to a fresh context.
 */
using FensaTix.Database.Odoo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository.Odoo
{
    public class Odoo_CrmLeadTodolistCrmProjectDeliveryRelCrmProjectDeliveryRelRepository
    {

        public List<CrmLeadTodolistCrmProjectDeliveryRel> GetAll()
        {
            using (var db = new OdooContext())
            {
                return db.CrmLeadTodolistCrmProjectDeliveryRels.ToList();
            }

        }
        public List<CrmLeadTodolistCrmProjectDeliveryRel> GetWhere(Expression<Func<CrmLeadTodolistCrmProjectDeliveryRel, bool>> where)
        {

            using (var db = new OdooContext())
            {
                return db.CrmLeadTodolistCrmProjectDeliveryRels.Where(where).ToList();
            }

        }
        public void Create(CrmLeadTodolistCrmProjectDeliveryRel entity)
        {

            using (var db = new OdooContext())
            {
                db.CrmLeadTodolistCrmProjectDeliveryRels.Add(entity);
                db.SaveChanges();
            }

        }
        public CrmLeadTodolistCrmProjectDeliveryRel CreateAndReturnEntity(CrmLeadTodolistCrmProjectDeliveryRel entity)
        {
            Create(entity);
            return entity;
        }
        public void BulkUpdate(List<CrmLeadTodolistCrmProjectDeliveryRel> entity)
        {

            using (var db = new OdooContext())
            {
                // UpdateRange attaches every element as Modified, so all columns of each row are
                // written whether or not they changed.
                db.CrmLeadTodolistCrmProjectDeliveryRels.UpdateRange(entity);
                db.BulkSaveChanges();


            }

        }
        public void Delete(CrmLeadTodolistCrmProjectDeliveryRel entity)
        {

            using (var db = new OdooContext())
            {
                // Remove on a detached entity attaches it by key and marks it Deleted, so only its
                // key values need to name the row.
                db.CrmLeadTodolistCrmProjectDeliveryRels.Remove(entity);
                db.SaveChanges();
            }
        }

    }
}

/*
 * Reads and writes SupportServicePlans rows with a fresh RetailCamControlPanelContext opened and
 * disposed inside every method, so nothing is tracked between calls and returned entities are
 * detached once each method ends.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
#endregion
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_SupportServicePlanRepository
    {
        #region General Methods
        public FensaTix.Database.RetailCamControlPanel.SupportServicePlans GetById(long id)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // Find looks up the primary key and gives null when no row has it.
                FensaTix.Database.RetailCamControlPanel.SupportServicePlans result = db.SupportServicePlans.Find(id);

                return result;
            }
        }
        public List<FensaTix.Database.RetailCamControlPanel.SupportServicePlans> GetAll()
        {
            using (var db = new RetailCamControlPanelContext())
            {
                var results = db.SupportServicePlans.ToList();

                return results;
            }
        }

        public List<FensaTix.Database.RetailCamControlPanel.SupportServicePlans> GetWhere(Expression<Func<FensaTix.Database.RetailCamControlPanel.SupportServicePlans, bool>> where)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                var results = db.SupportServicePlans.Where(where).ToList();

                return results;
            }
        }

        public void Create(FensaTix.Database.RetailCamControlPanel.SupportServicePlans entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                db.SupportServicePlans.Add(entity);
                db.SaveChanges();
            }
        }

        public FensaTix.Database.RetailCamControlPanel.SupportServicePlans CreateAndReturnEntity(FensaTix.Database.RetailCamControlPanel.SupportServicePlans entity)
        {
            // SaveChanges in Create fills any store-generated key on the passed object, so
            // returning that same instance gives the caller the saved values.
            this.Create(entity);
            return entity;
        }

        public void Delete(FensaTix.Database.RetailCamControlPanel.SupportServicePlans entity)
        {
            using (var db = new RetailCamControlPanelContext())
            {
                // The new context does not know the entity, so Remove attaches it and deletes the
                // row by the key it carries.
                db.SupportServicePlans.Remove(entity);
                db.SaveChanges();
            }
        }
        #endregion
    }
}

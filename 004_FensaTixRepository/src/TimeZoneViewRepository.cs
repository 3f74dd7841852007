/*
 * Gives read-only access to the TimeZoneView set through a context that each instance holds.
 * GetWhere and GetTimeZoneView run the same filtered query, and GetAll loads every row.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class TimeZoneViewRepository
    {
        private readonly RetailCamControlPanelContext db;
        public TimeZoneViewRepository()
        {
            db = new RetailCamControlPanelContext();
        }
        public List<TimeZoneView> GetWhere(Expression<Func<TimeZoneView, bool>> where)
        {
            // An expression that EF cannot translate to SQL throws when the query runs.
            return db.TimeZoneView.Where(where).ToList();
        }
        public List<TimeZoneView> GetTimeZoneView(Expression<Func<TimeZoneView, bool>> where)
        {
            return db.TimeZoneView.Where(where).ToList();
        }
        public List<TimeZoneView> GetAll()
        {
            return db.TimeZoneView.ToList();
        }
    }
}

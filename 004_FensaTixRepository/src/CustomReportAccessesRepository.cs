using FensaTix.Database.RetailCamControlPanel;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace FensaTix.Repository
{
    /// <summary>
    /// Uses one shared RetailCamControlPanelContext for all calls, keeping read entities tracked
    /// for later Delete.
    /// </summary>
    public class CustomReportAccessesRepository
    {
        /// <summary>
        /// Creates the database context for the repository layer
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        /// <summary>
        /// Create the initialise class constructor
        /// </summary>
        public CustomReportAccessesRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        /// <summary>
        /// get all custom report item for the panel
        /// </summary>
        /// <returns>list of custom report item for the panel</returns>
        public List<CustomReportAccesses> GetAll()
        {
            return this.db.CustomReportAccesses.ToList();
        }



        /// <summary>
        /// The expression is translated against the table and the result is fully loaded into a
        /// list; no match gives an empty list.
        /// </summary>
        public List<CustomReportAccesses> GetWhere(Expression<Func<CustomReportAccesses, bool>> where)
        {
            return this.db.CustomReportAccesses.Where(where).ToList();
        }
        /// <summary>
        /// create a new entity to custom report item table
        /// </summary>
        /// <param name="entity">the new model of the custom report item</param>
        public void Create(CustomReportAccesses entity)
        {
            // SaveChanges runs inside the explicit transaction, so the insert only persists once
            // Commit runs.
            using var transaction = db.Database.BeginTransaction();

            this.db.CustomReportAccesses.Add(entity);
            this.db.SaveChanges();

            transaction.Commit();
        }

       

        /// <summary>
        /// delete custom report item item 
        /// </summary>
        /// <param name="entity">the model of the custom report which matched</param>
        public void Delete(CustomReportAccesses entity)
        {
            // The entity should be one tracked by this repository's context, such as one returned
            // by GetAll or GetWhere.
            using var transaction = db.Database.BeginTransaction();

            this.db.CustomReportAccesses.Remove(entity);
            this.db.SaveChanges();

            transaction.Commit();
        }
    }
}

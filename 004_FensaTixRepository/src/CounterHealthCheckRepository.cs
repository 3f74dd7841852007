/*
 * Reads and writes counter health check rows. Every method opens its own context and disposes it
 * before returning, so no entity stays tracked between calls. Upsert looks up the stored row by
 * company serial in a short-lived context. It then inserts through Create or, when a row exists,
 * saves the new entity under that row's Id through Update. Lookups by device serial match
 * CompanySerial, while lookups by chip serial match Serial.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class CounterHealthCheckRepository
    {

        /// <summary>
        /// Holds no state; each method builds its own context.
        /// </summary>
        public CounterHealthCheckRepository()
        {
        }

        public void Create(CounterHealthChecks entity)
        {

            // The context is disposed when the method returns, so the added entity does not stay
            // tracked after the save.
            using var db= new RetailCamControlPanelContext();
            db.CounterHealthChecks.Add(entity);
            db.SaveChanges();
           
        }

        /// <summary>
        /// newEntity takes the stored row's Id and is saved by it; every column is written.
        /// </summary>
        private void Update(CounterHealthChecks existingEntity, CounterHealthChecks newEntity)
        {

            using var db = new RetailCamControlPanelContext();
            newEntity.Id = existingEntity.Id;
            // The fresh context has never seen existingEntity, so attaching newEntity with the
            // same key causes no tracking conflict.
            db.CounterHealthChecks.Update(newEntity);
            db.SaveChanges();
        }

        public List<CounterHealthChecks> GetAll()
        {
            List<CounterHealthChecks> counterHealthChecks = new List<CounterHealthChecks>();
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // ToList runs before the context is disposed, so the returned rows are fully
                // loaded.
                counterHealthChecks = db.CounterHealthChecks.ToList();
            }

            return counterHealthChecks;
        }

        public CounterHealthChecks GetOneByDeviceSerial(string deviceSerial)
        {
            CounterHealthChecks counterHealth = new CounterHealthChecks();
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // The placeholder instance is overwritten here, so the method returns null when no
                // row has this company serial.
                counterHealth = db.CounterHealthChecks.Where(w => w.CompanySerial == deviceSerial).FirstOrDefault();
            }
            return counterHealth;
        }

        public CounterHealthChecks GetOneByChipSerial(string chipSerial)
        {
            CounterHealthChecks retVal = new CounterHealthChecks();
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // Matches the Serial column, not CompanySerial; returns null when no row matches.
                retVal = db.CounterHealthChecks.Where(w => w.Serial == chipSerial).FirstOrDefault();
            }
            return retVal;
        }

        public void Upsert(CounterHealthChecks newEntity)
        {
            CounterHealthChecks exist = new CounterHealthChecks();
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // The placeholder above is always replaced, so exist is null exactly when no row
                // has this company serial.
                exist = db.CounterHealthChecks.Where(x => x.CompanySerial == newEntity.CompanySerial).FirstOrDefault();
            }

            if (exist is null)
            {
                this.Create(newEntity);
            }
            else
            {
                // The detached row is passed only for its Id; none of its other values are
                // written.
                this.Update(exist, newEntity);
            }
        }

        public void Delete(CounterHealthChecks entity)
        {

            using var db = new RetailCamControlPanelContext();
            using var transaction = db.Database.BeginTransaction();
            // Remove on the fresh context attaches the passed entity and marks it deleted, so the
            // row is deleted by its key within the explicit transaction.
            db.CounterHealthChecks.Remove(entity);
            db.SaveChanges();

            transaction.Commit();
        }

        public List<CounterHealthChecks> GetWhere(Expression<Func<CounterHealthChecks, bool>> where)
        {
            List<CounterHealthChecks> counterHealthChecks = new List<CounterHealthChecks>();
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                // The filter runs against the database before the context is disposed; no match
                // gives an empty list.
                counterHealthChecks = db.CounterHealthChecks.Where(where).ToList();
            }

            return counterHealthChecks;
        }



    }
}

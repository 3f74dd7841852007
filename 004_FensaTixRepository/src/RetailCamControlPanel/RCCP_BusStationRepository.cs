/*
 * Handles storage of BusStations rows through an Entity Framework context created in the
 * constructor and kept by the repository. GetAll and GetWhere run queries and return lists.
 * Create, Update, Delete and the bulk insert and delete each begin a transaction, save once and
 * commit; on error they dispose the transaction without committing and throw a new Exception that
 * includes the original exception text. Upsert and BulkUpdate locate the stored row by Id and then
 * call Create or Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_BusStationRepository
    {
        /// <summary>
        /// The same context serves every call, so stations returned by GetAll or GetWhere are
        /// tracked and can be passed back to Update or Delete.
        /// </summary>
        private readonly Database.RetailCamControlPanel.RetailCamControlPanelContext db;

        public RCCP_BusStationRepository()
        {
            this.db = new Database.RetailCamControlPanel.RetailCamControlPanelContext();
        }

        public List<Database.RetailCamControlPanel.BusStations> GetAll()
        {
            return this.db.BusStations.ToList();
        }

        public List<Database.RetailCamControlPanel.BusStations> GetWhere(
            Expression<Func<Database.RetailCamControlPanel.BusStations, bool>> where)
        {
            // Taking an Expression lets the predicate be translated into the database query
            // instead of filtering in memory.
            return this.db.BusStations.Where(where).ToList();
        }

        public Database.RetailCamControlPanel.BusStations Create(Database.RetailCamControlPanel.BusStations entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // After SaveChanges, the entry's Entity has any values the database produced on
                // insert, and that object is returned.
                var result = this.db.BusStations.Add(entity);
                this.db.SaveChanges();
                t.Commit();

                return result.Entity;
            }
            catch (Exception e)
            {
                // An uncommitted transaction is rolled back on dispose. The wrapped message holds
                // e.ToString(), and no InnerException is set.
                t.Dispose();
                throw new Exception("Bus Station Creation Failed: " + e);
            }
        }

        public Database.RetailCamControlPanel.BusStations Update(Database.RetailCamControlPanel.BusStations existingEntity,
            Database.RetailCamControlPanel.BusStations newEntity)
        {
            var t = this.db.Database.BeginTransaction();

            try
            {
                // Giving newEntity the stored Id lets SetValues copy every same-named property
                // onto the tracked row without changing its key.
                newEntity.Id = existingEntity.Id;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();
                t.Commit();

                // What is returned is the caller's newEntity with the stored Id, not the tracked
                // existingEntity.
                return newEntity;
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Update Failed: " + e);
            }
        }

        public void Delete(Database.RetailCamControlPanel.BusStations entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                this.db.BusStations.Remove(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Delete Failed: " + e);
            }
        }

        public void BulkCreate(List<Database.RetailCamControlPanel.BusStations> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // The list is inserted with one SaveChanges inside one transaction, so either all
                // stations are saved or none are.
                this.db.BusStations.AddRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Creation Failed: " + e);
            }
        }

        public void BulkUpdate(List<Database.RetailCamControlPanel.BusStations> entityList)
        {
            // Each iteration's Update commits independently, so a failure leaves earlier stations
            // updated. An Id with no stored row gives null to Update, which throws, stopping the
            // loop and being wrapped again here.
            try
            {
                foreach (var entity in entityList)
                {
                    var existingEntity =
                        this.db.BusStations.FirstOrDefault(x => entity.Id == x.Id);
                    this.Update(existingEntity, entity);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Bus Station Bulk Update Failed: " + e);
            }
        }

        public void BulkDelete(List<Database.RetailCamControlPanel.BusStations> entity)
        {
            var t = this.db.Database.BeginTransaction();
            try
            {
                // One SaveChanges and one transaction remove the whole list, so no partial
                // deletion is committed.
                this.db.BusStations.RemoveRange(entity);
                this.db.SaveChanges();
                t.Commit();
            }
            catch (Exception e)
            {
                t.Dispose();
                throw new Exception("Bus Station Bulk Deletion Failed: " + e);
            }
        }

        public void Upsert(Database.RetailCamControlPanel.BusStations newEntity)
        {
            // A null lookup result routes the station to Create; a found row is overwritten
            // through Update.
            var existingBusStation = this.db.BusStations.FirstOrDefault(x => x.Id == newEntity.Id);

            if (existingBusStation == null)
            {
                this.Create(newEntity);
            }
            else
            {
                this.Update(existingBusStation, newEntity);
            }
        }
    }
}

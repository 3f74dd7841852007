/*
 * Keeps RemoteAccessDetails rows, one per CompanySerial by way of Upsert, using one
 * RetailCamControlPanelContext held for the repository's life. Upsert finds a stored row by serial
 * and either inserts the new entity or copies its values onto the tracked row; each write is saved
 * inside its own transaction that is disposed when the write ends.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_RemoteAccessDetailRepository
    {
        /// <summary>
        /// Shared by all methods, so rows read here stay tracked and Update can change them in
        /// place.
        /// </summary>
        private readonly RetailCamControlPanelContext db;

        public RCCP_RemoteAccessDetailRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }

        #region Private Methods

        /// <summary>
        /// Copies newEntity's values onto the tracked row, keeping that row's Id so the key is
        /// never changed.
        /// </summary>
        private void Update(RemoteAccessDetails existingEntity, RemoteAccessDetails newEntity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                newEntity.Id = existingEntity.Id;
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();

                // If SaveChanges throws, Commit is skipped and the transaction is disposed without committing.
                transaction.Commit();
            }
        }

        #endregion

        public List<RemoteAccessDetails> GetAll()
        {
            return db.RemoteAccessDetails.ToList();
        }

        public void Create(RemoteAccessDetails entity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                db.RemoteAccessDetails.Add(entity);
                this.db.SaveChanges();

                transaction.Commit();
            }
        }

        public void Upsert(RemoteAccessDetails newEntity)
        {
            // Matching is only on CompanySerial; if several rows share a serial, the first one
            // returned is updated.
            var entity = this.db.RemoteAccessDetails.FirstOrDefault(x => newEntity.CompanySerial == x.CompanySerial);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

        public RemoteAccessDetails GetOneByCompanySerial(string companySerial)
        {
            // Returns null when no row has this serial, and the first match when there are
            // several.
            return this.db.RemoteAccessDetails.Where(s => s.CompanySerial == companySerial).FirstOrDefault();
        }

    }
}

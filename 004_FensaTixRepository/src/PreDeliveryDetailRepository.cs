using FensaTix.Database.CentralServerControl;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    /// <summary>
    /// Holds one context for its lifetime, so entities read through it stay tracked and can be
    /// passed to DeleteRange.
    /// </summary>
    public class PreDeliveryDetailRepository
    {
        private readonly CentralServerControlContext db;

        public PreDeliveryDetailRepository()
        {
            db = new CentralServerControlContext();
        }

        /// <summary>
        /// This method is used to update PreDeliveryDetails into the database.
        /// </summary>
        /// <param name="existingEntity">PreDeliveryDetails that we have to update.</param>
        /// <param name="newEntity">PreDeliveryDetails holding the new values.</param>
        private void Update(PreDeliveryDetails existingEntity, PreDeliveryDetails newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // CompanySerial is kept from the stored row, since it is the key Upsert matched on;
            // SetValues then copies all other properties over.
            newEntity.CompanySerial = existingEntity.CompanySerial;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        /// <summary>
        /// This method is used to insert PreDeliveryDetails entity into the database.
        /// </summary>
        /// <param name="entity">PreDeliveryDetails entity that we have to create.</param>
        public void Create(PreDeliveryDetails entity)
        {
            // The row is committed only after SaveChanges succeeds inside the transaction.
            using var transaction = db.Database.BeginTransaction();
            db.PreDeliveryDetails.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Filters on CompanySerial; returns null when none matches.
        /// </summary>
        public PreDeliveryDetails GetOneByDeviceSerial(string companySerial)
        {
            return db.PreDeliveryDetails.Where(w => w.CompanySerial == companySerial).FirstOrDefault();
        }

        /// <summary>
        /// This method is used to insert multiple PreDeliveryDetails entities into the database.
        /// </summary>
        /// <param name="entity">PreDeliveryDetails entities that we have to create.</param>
        public void CreateRange(List<PreDeliveryDetails> entity)
        {
            // All entities are saved by one SaveChanges in one transaction, so either every row is
            // written or, if it throws, none is committed.
            using var transaction = db.Database.BeginTransaction();
            db.PreDeliveryDetails.AddRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }


        /// <summary>
        /// This method is used to delete multiple PreDeliveryDetails entities from the database.
        /// </summary>
        /// <param name="entity">PreDeliveryDetails entities that we have to delete.</param>
        public void DeleteRange(List<PreDeliveryDetails> entity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The entities must be tracked by this context or carry keys it can attach by.
            db.PreDeliveryDetails.RemoveRange(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        ///  This method is used to upsert (update/insert) PreDeliveryDetails entity into the database.
        /// </summary>
        /// <param name="newEntity">PreDeliveryDetails entity that we have to add or update.</param>
        public void Upsert(PreDeliveryDetails newEntity)
        {
            // CompanySerial is the upsert key; when several rows share it only the first found is
            // updated.
            var existingEntity = db.PreDeliveryDetails.FirstOrDefault(x => x.CompanySerial == newEntity.CompanySerial);

            if (existingEntity == null)
            {
                // A new row always gets a fresh Guid here, whatever Id the caller set.
                newEntity.Id = Guid.NewGuid();
                Create(newEntity);
            }
            else
            {
                // The stored Id is reused so the update does not change the primary key.
                newEntity.Id = existingEntity.Id;
                Update(existingEntity, newEntity);
            }
        }

        /// <summary>
        ///  This method is used to Get PreDeliveryDetails entities from the database.
        /// </summary>
        /// <returns>PreDeliveryDetails entities.</returns>
        public List<PreDeliveryDetails> GetWhere(Expression<Func<PreDeliveryDetails, bool>> where)
        {
            return db.PreDeliveryDetails.Where(where).ToList();
        }

    }
}

/*
 * Manages Ffcameras rows in the RetailCamControlPanel database. Reads, Create, Upsert and the
 * two-argument Update run on one context created with the repository, and the one-argument Update
 * uses its own short-lived context. Upsert finds an existing camera by CompanySerial. If none
 * exists, it inserts the new one. Otherwise it copies the new values onto the found row while
 * keeping that row's Id. The lookups return either every camera for a CompanySerial, newest first,
 * or a single match by CompanySerial or Serial.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class FfcameraRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfcameraRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(Ffcameras entity)
        {
            using (var transaction = db.Database.BeginTransaction())
            {
                db.Ffcameras.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns the entity passed in once it has been saved, with any values set by the save.
        /// </summary>
        public Ffcameras CreateAndReturnEntity(Ffcameras entity)
        {
            Create(entity);
            return entity;
        }

        public void Update(Ffcameras existingEntity, Ffcameras newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Copying Id from the tracked row keeps SetValues from changing it, so only non-key
            // values come from newEntity.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public void Update(Ffcameras newEntity)
        {
            // This separate context attaches the detached camera as modified and writes all of its
            // columns. The field context does not see the change.
            using (var db = new RetailCamControlPanelContext())
            {
                db.Ffcameras.Update(newEntity);
                db.SaveChanges();
            }
        }

        public void Upsert(Ffcameras newEntity)
        {
            // The match is on CompanySerial, so a newEntity with a different Id still updates the
            // row that has that serial.
            Ffcameras exist = db.Ffcameras.FirstOrDefault(x => x.CompanySerial == newEntity.CompanySerial);

            if (exist == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(exist, newEntity);
            }
        }

        public List<Ffcameras> GetAll()
        {
            return db.Ffcameras.ToList();
        }

        public List<Ffcameras> GetWhere(Expression<Func<Ffcameras, bool>> whereClause)
        {
            return db.Ffcameras.Where(whereClause).ToList();
        }

        public List<Ffcameras> GetManyByCompanySerial(string companySerial)
        {
            // Cameras sharing a CompanySerial are sorted by UpdatedDateTime descending, so the
            // most recently updated one comes first.
            return db.Ffcameras.Where(w => w.CompanySerial == companySerial).OrderByDescending(o => o.UpdatedDateTime).ToList();
        }

        public Ffcameras GetOneByCompanySerial(string companySerial)
        {
            // Without ordering, the row chosen when several share a CompanySerial is not fixed.
            // Null is returned when none match.
            return db.Ffcameras.Where(w => w.CompanySerial == companySerial).FirstOrDefault();
        }

        public Ffcameras GetOneBySerial(string Serial)
        {
            // Looks up by Serial, not CompanySerial, and returns null when no camera has that
            // Serial.
            return db.Ffcameras.Where(w => w.Serial == Serial).FirstOrDefault();
        }


    }
}

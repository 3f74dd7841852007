/*
 * Reads and writes commission records through one database context that each repository instance
 * creates in its constructor and keeps for its lifetime, so entities loaded by one method stay
 * tracked for later writes on the same instance. Upsert looks a record up by CompanySerial and
 * hands it to Create or Update, and Update needs that existing entity to be tracked by this same
 * context. GetAllOffsetLimit returns one page of records, most recently updated first, with each
 * product's display name attached and a total count for paging.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using FensaTix.Utility.ViewModel;

namespace FensaTix.Repository
{
    public class FfcommissionRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfcommissionRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public void Create(Ffcommissions entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.Ffcommissions.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        public void Update(Ffcommissions existingEntity, Ffcommissions newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // The stored key is copied onto the incoming values because SetValues copies every
            // scalar property, so a zero or different Id on newEntity would otherwise try to
            // change the tracked entity's key.
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        public List<Ffcommissions> GetAll()
        {
            return db.Ffcommissions
                .OrderByDescending(o => o.UpdatedDateTime)
                .ToList();
        }

        public object GetAllOffsetLimit(int offset, int limit)
        {
            // The page is fetched first, ordered by newest UpdatedDateTime; for example offset 20
            // and limit 10 give the 21st through 30th most recently updated records. Count is a
            // separate query over the whole table, so it is the total for paging, not the page
            // size.
            var query = db.Ffcommissions.OrderByDescending(o => o.UpdatedDateTime).Skip(offset).Take(limit).ToList();
            var count = db.Ffcommissions.Count();

            // Left join: a record whose ProductCode has no ProductDetails row still appears, with
            // ProductDetails set to null instead of being dropped.
            var result = from a in query
                join s in db.ProductDetails on a.ProductCode equals s.ProductCode into joinedT
                from c in joinedT.DefaultIfEmpty()
                select new
                {
                    a.Serial,
                    a.CompanySerial,
                    ProductDetails = c == null ? null : c.ProductDisplayName,
                    a.Variant,
                    a.Grade,
                    a.Status,
                    a.UpdatedDateTime,
                    a.CreatedDateTime,
                    a.OdooUserId,
                    a.ProductionStage,
                    a.ProductCode,
                    a.Remark,
                    a.Warehouse,
                    a.ManufacturingOrderName,
                    a.MacAddress,
                    a.Cmtype
                };

            // The rows are anonymous objects, so they are cast to object to fit the paged response
            // type.
            return new PagedResponse<object>
            {
                Value = result.Cast<object>().ToList(),
                Count = count
            };
        }

        public Ffcommissions GetOneByDeviceSerial(string deviceSerial)
        {
            // Returns the first match or null; with no ordering, which row comes back when
            // CompanySerial values repeat is up to the database.
            return db.Ffcommissions.Where(w => w.CompanySerial == deviceSerial).FirstOrDefault();
        }

        public Ffcommissions GetOneByChipSerial(string chipSerial)
        {
            return db.Ffcommissions.Where(w => w.Serial == chipSerial).FirstOrDefault();
        }

        public int GetCountByManufacturingOrder(string manufacturingOrder)
        {
            return db.Ffcommissions.Where(w => w.ManufacturingOrderName == manufacturingOrder).Count();
        }

        public void Upsert(Ffcommissions newEntity)
        {
            // Matching is on CompanySerial rather than Id, so a record with a known device serial
            // is overwritten in place whatever Id newEntity carries.
            var existingEntity = db.Ffcommissions.FirstOrDefault(x => x.CompanySerial == newEntity.CompanySerial);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }
    }
}

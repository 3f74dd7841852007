/*
 * Keeps one baby test detail row per device serial in a context created with the repository.
 * Upsert finds the row by serial and either adds the new object or copies its values onto the
 * tracked row, each in its own committed transaction. GetOne reads a row back by the same serial.
 */
using System.Linq;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    public class DeviceBabyTestDetailRepository
    {
        private readonly CentralServerControlContext db;
        public DeviceBabyTestDetailRepository()
        {
            this.db = new CentralServerControlContext();
        }

        private void Create(DeviceBabyTestDetail entity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                this.db.DeviceBabyTestDetail.Add(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
        }

        private void Update(DeviceBabyTestDetail existingEntity, DeviceBabyTestDetail newEntity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                // The lookup already matched on serial, so copying it keeps the key column
                // unchanged while SetValues moves the other values across.
                newEntity.DeviceSerial = existingEntity.DeviceSerial;
                this.db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Upsert(DeviceBabyTestDetail newEntity)
        {
            var existingEntity =
                this.db.DeviceBabyTestDetail.FirstOrDefault(x => x.DeviceSerial == newEntity.DeviceSerial);

            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public DeviceBabyTestDetail GetOne(string deviceSerial)
        {
            // Returns null when no row has that serial.
            return this.db.DeviceBabyTestDetail.Where(w => w.DeviceSerial == deviceSerial).FirstOrDefault();
        }
    }
}

/*
 * Upserts and reads MeshHubDetails rows matched by CompanySerial, through one
 * CentralServerControlContext per repository instance. Upsert loads the stored row with that
 * serial and passes it to the private Update, or calls Create when no such row exists.
 */
using FensaTix.Database.CentralServerControl;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository
{
    public class MeshHubDetailsRepository
    {
        private readonly CentralServerControlContext db;
        public MeshHubDetailsRepository()
        {
            db = new CentralServerControlContext();
        }
        private void Create(MeshHubDetails entity)
        {
            using var t = db.Database.BeginTransaction();
            db.MeshHubDetails.Add(entity);
            db.SaveChanges();
            t.Commit();
        }
        private void Update(MeshHubDetails existingEntity, MeshHubDetails newEntity)
        {
            using var t = db.Database.BeginTransaction();
            // The stored serial is copied onto the incoming entity before SetValues runs, and the
            // changes are saved before the transaction commits.
            newEntity.CompanySerial = existingEntity.CompanySerial;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            t.Commit();
        }
        public void Upsert(MeshHubDetails newEntity)
        {
            var oldEntity = db.MeshHubDetails.FirstOrDefault(x => x.CompanySerial == newEntity.CompanySerial);
            if (oldEntity == null)
                Create(newEntity);
            else
                Update(oldEntity, newEntity);
        }
        public MeshHubDetails GetOne(string CompanySerial)
        {
            // Returns null when no row has that serial.
            return db.MeshHubDetails.Where(w => w.CompanySerial == CompanySerial).FirstOrDefault();
        }
    }
}

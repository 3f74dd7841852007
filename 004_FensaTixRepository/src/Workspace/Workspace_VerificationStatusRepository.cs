/*
 * Reads and maintains VerificationStatus rows by Id through one WorkspaceContext kept by the
 * instance. Upsert chooses between inserting and overlaying new values on the tracked row. Delete
 * removes the given entity, while DeleteData first loads the row with the same Id and removes that
 * one. GetOneById returns the match or null, and writes save inside an explicit transaction.
 */
using FensaTix.Database.Workspace;
using System.Linq;
namespace FensaTix.Repository.Workspace
{
    public class Workspace_VerificationStatusRepository
    {
        readonly WorkspaceContext db;
        public Workspace_VerificationStatusRepository()
        {
            db = new WorkspaceContext();

        }

        void Create(VerificationStatus entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.VerificationStatus.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        void Update(VerificationStatus existingEntity, VerificationStatus newEntity)
        {
            //object we need to save so get the old object
            using var tran = db.Database.BeginTransaction();
            // The lookup already matched this Id, and keeping it equal stops SetValues from
            // changing the key of a tracked entity.
            newEntity.Id = existingEntity.Id;

            //use help class ojbect to update value
            var d = db.Entry(existingEntity);
            //overide old value with the new ones
            d.CurrentValues.SetValues(newEntity);
            tran.Commit();
            db.SaveChanges();
        }
        public void Upsert(VerificationStatus newEntity)
        {
            var oldEntity = db.VerificationStatus.FirstOrDefault(x => x.Id == newEntity.Id);
            if (oldEntity == null)
            {
                Create(newEntity);

            }
            else
            {
                Update(oldEntity, newEntity);
            }

        }

        /// <summary>
        /// The entity is taken as given: if it is detached, Remove attaches it by key, so its key
        /// must name an existing row or SaveChanges throws a concurrency exception.
        /// </summary>
        public void Delete(VerificationStatus entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.VerificationStatus.Remove(entity);
            db.SaveChanges();
            tran.Commit();
        }
        /// <summary>
        /// Loads the row by Id first, so an entity with no matching row is ignored instead of
        /// reaching SaveChanges.
        /// </summary>
        public void DeleteData(VerificationStatus entity)
        {
            var oldEntity = db.VerificationStatus.FirstOrDefault(x => x.Id == entity.Id);
            if (oldEntity != null)
            {
                Delete(oldEntity);

            }

        }
        public VerificationStatus GetOneById(long verificationStatusId)
        {
            // Tracked query on the shared context: it returns the same instance that later calls
            // on this repository see, or null when no row has this id.
            VerificationStatus verificationStatus = this.db.VerificationStatus.FirstOrDefault(verificationStatus => verificationStatus.Id == verificationStatusId);

            return verificationStatus;
        }
    }
}

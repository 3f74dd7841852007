/*
 * Maintains VerificationStageStatusLink rows by Id through one WorkspaceContext held by the
 * instance. Upsert picks between the private Create and Update after a lookup by Id. DeleteData
 * takes only an id, loads the row and removes it through the private Delete. Each write runs
 * SaveChanges inside an explicit transaction that is committed afterwards.
 */
using FensaTix.Database.Workspace;
using System.Linq;
namespace FensaTix.Repository.Workspace
{
    public class Workspace_VerificationStageStatusLinkRepository
    {
        readonly WorkspaceContext db;
        public Workspace_VerificationStageStatusLinkRepository()
        {
            db = new WorkspaceContext();

        }

        void Create(VerificationStageStatusLink entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.VerificationStageStatusLink.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        void Update(VerificationStageStatusLink existingEntity, VerificationStageStatusLink newEntity)
        {
            //object we need to save so get the old object
            using var tran = db.Database.BeginTransaction();
            // The lookup already matched this Id, and keeping it equal stops SetValues from
            // changing the tracked key.
            newEntity.Id = existingEntity.Id;

            //use help class ojbect to update value
            var d = db.Entry(existingEntity);
            //overide old value with the new ones
            d.CurrentValues.SetValues(newEntity);
            tran.Commit();

            db.SaveChanges();


        }
        void Delete(VerificationStageStatusLink entity)
        {
            // Called only after a lookup on this same context, so the entity is already tracked
            // and Remove just marks it Deleted.
            using var tran = db.Database.BeginTransaction();
            db.VerificationStageStatusLink.Remove(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public void Upsert(VerificationStageStatusLink newEntity)
        {
            // A missing Id sends the entity to Create, which inserts it as given.
            var oldEntity = db.VerificationStageStatusLink.FirstOrDefault(x => x.Id == newEntity.Id);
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
        /// An id with no row does nothing, and callers never supply the entity itself, only its id.
        /// </summary>
        public void DeleteData(long verificationStageStatusLinkId)
        {
            var oldEntity = db.VerificationStageStatusLink.FirstOrDefault(x => x.Id == verificationStageStatusLinkId);
            if (oldEntity != null)
            {
                Delete(oldEntity);

            }

        }
    }
}

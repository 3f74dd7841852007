/*
 * Inserts or updates an installation remote support request form keyed by SupportRequestDetailId.
 * Upsert queries the shared context for a row with that id. If there is none, the new entity is
 * added; otherwise its values are copied onto the tracked row. Both write paths use the one
 * context made in the constructor, each inside its own transaction.
 */
using FensaTix.Database.Workspace;
using System.Linq;
using System.Transactions;

namespace FensaTix.Repository.Workspace
{
    public class Workspace_InstallationRemoteSupportRequestFormRepository
    {
        #region Constructor...
        private readonly WorkspaceContext db;
        public Workspace_InstallationRemoteSupportRequestFormRepository()
        {
            db = new WorkspaceContext();
        }
        #endregion Constructor...

        #region Private Members...
        #region One Entity Methods...
        private void Create(InstallationRemoteSupportRequestForm entity)
        {
            using var transaction = db.Database.BeginTransaction();
            db.InstallationRemoteSupportRequestForm.Add(entity);
            db.SaveChanges();
            transaction.Commit();
        }

        private void Update(InstallationRemoteSupportRequestForm existingEntity, InstallationRemoteSupportRequestForm newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Putting the stored key onto newEntity before SetValues means the key of the tracked
            // row is left unchanged. Upsert found the row by this same id, so the value is already
            // equal on that path.
            newEntity.SupportRequestDetailId = existingEntity.SupportRequestDetailId;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            db.SaveChanges();
        }

        #endregion One Entity Methods...

        #endregion Private Members...

        #region public Members...
        public void Upsert(InstallationRemoteSupportRequestForm newEntity)
        {
            // A new form whose id matches no stored row is inserted as given, with the id it
            // carries.
            var entity = db.InstallationRemoteSupportRequestForm.FirstOrDefault(x => x.SupportRequestDetailId == newEntity.SupportRequestDetailId);

            //entity is null then just create the entity
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                //else update exiting entity;
                Update(entity, newEntity);
            }
        }
        #endregion public Members...
    }
}

/*
 * Inserts or updates SupportRequestTicketLink rows by Id through one WorkspaceContext kept by the
 * instance. Upsert is the only public entry. It reads the row with that Id and calls Create when
 * none exists, otherwise Update, which copies the incoming values onto the tracked row and saves.
 */
using FensaTix.Database.Workspace;
using System.Linq;
using System.Linq.Expressions;
namespace FensaTix.Repository.Workspace
{
    public class Workspace_SupportRequestTicketLinkRepository
    {
        readonly WorkspaceContext db;
        public Workspace_SupportRequestTicketLinkRepository()
        {
            db = new WorkspaceContext();

        }

        void Create(SupportRequestTicketLink entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.SupportRequestTicketLink.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        void Update(SupportRequestTicketLink existingEntity, SupportRequestTicketLink newEntity)
        {
            //object we need to save so get the old object
            using var tran = db.Database.BeginTransaction();
            // The lookup already matched on Id, and this assignment keeps SetValues from changing
            // the key of a tracked entity.
            newEntity.Id = existingEntity.Id;

            //use help class ojbect to update value
            var d = db.Entry(existingEntity);
            //overide old value with the new ones
            d.CurrentValues.SetValues(newEntity);
            tran.Commit();

            db.SaveChanges();


        }
        public void Upsert(SupportRequestTicketLink newEntity)
        {
            // An Id that matches no row sends the entity to Create, which inserts it as given.
            var oldEntity = db.SupportRequestTicketLink.FirstOrDefault(x => x.Id == newEntity.Id);
            if (oldEntity == null)
            {
                Create(newEntity);

            }
            else
            {
                Update(oldEntity, newEntity);
            }

        }
    }
}

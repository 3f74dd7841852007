/*
 * Inserts SupportRequestDetail rows through a WorkspaceContext held by the instance, saving inside
 * a transaction that is committed after SaveChanges succeeds.
 */
using FensaTix.Database.Workspace;
using System.Linq.Expressions;
namespace FensaTix.Repository.Workspace
{
    public class Workspace_SupportRequestDetailRepository
    {
        readonly WorkspaceContext db;
        public Workspace_SupportRequestDetailRepository()
        {
            db = new WorkspaceContext();

        }
        public void Create(SupportRequestDetail entity)
        {
            using var tran = db.Database.BeginTransaction();
            db.SupportRequestDetail.Add(entity);
            db.SaveChanges();
            tran.Commit();
        }
        public SupportRequestDetail CreateAndReturnEntity(SupportRequestDetail entity)
        {
            // Returns the object passed in after SaveChanges has run, so any store-generated
            // values are already set on it.
            Create(entity);
            return entity;
        }
    }
}

/*
 * Keeps one ProjectHealthCheckDetail record for each pair of company id and server guid in the
 * CentralServerControl database. One context is created with the repository and shared by all its
 * methods, so any row read through it stays tracked by the context that later saves. Upsert looks
 * the pair up and either inserts the given object or copies selected fields onto the tracked row.
 * Some stored values are kept when the new ones are empty.
 */
using System;
using FensaTix.Database.CentralServerControl;
using System.Linq.Expressions;
using System.Linq;

namespace FensaTix.Repository.Workspace
{
    public class ProjectHealthCheckDetailRepository
    {
        /// <summary>
        /// Shared by every method, so rows returned by GetWhere or GetOneById are tracked by the
        /// same context that Update writes through.
        /// </summary>
        private readonly CentralServerControlContext db;
        public ProjectHealthCheckDetailRepository()
        {
            this.db = new CentralServerControlContext();
        }

        private void Create(ProjectHealthCheckDetail entity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            this.db.ProjectHealthCheckDetail.Add(entity);
            this.db.SaveChanges();
            transaction.Commit();
        }

        public ProjectHealthCheckDetail CreateAndReturnEntity(ProjectHealthCheckDetail entity)
        {
            Create(entity);
            return entity;
        }

        private void Update(ProjectHealthCheckDetail existingEntity, ProjectHealthCheckDetail newEntity)
        {
            using var transaction = this.db.Database.BeginTransaction();
            // The stored key is copied onto newEntity so the caller's object carries the row's Id
            // afterwards; only the columns named below are set on the tracked row.
            newEntity.Id = existingEntity.Id;
            var entry = this.db.Entry(existingEntity).CurrentValues;
            entry["CompanyId"] = newEntity.CompanyId;
            entry["Serverguid"] = newEntity.Serverguid;
            // A zero TechnicalAccountManager, or a null IssueSummary or ActionPlan, keeps the
            // stored value; for example, IssueSummary null with ActionPlan "x" changes only
            // ActionPlan of these three.
            if (newEntity.TechnicalAccountManager != default(long)) entry["TechnicalAccountManager"] = newEntity.TechnicalAccountManager;
            if (newEntity.IssueSummary != null) entry["IssueSummary"] = newEntity.IssueSummary;
            if(newEntity.ActionPlan != null) entry["ActionPlan"] = newEntity.ActionPlan;
            // WriteDate is always overwritten, even with a default value, as are CompanyId and
            // Serverguid above.
            entry["WriteDate"] = newEntity.WriteDate;
            transaction.Commit();
            this.db.SaveChanges();
        }

        public void Upsert(ProjectHealthCheckDetail newEntity)
        {
            // The pair of company id and server guid is the lookup key, not Id, so a new pair
            // takes the Create branch whatever Id the object holds.
            var entity = this.db.ProjectHealthCheckDetail.FirstOrDefault(x => x.CompanyId == newEntity.CompanyId && x.Serverguid == newEntity.Serverguid);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

        public System.Collections.Generic.List<ProjectHealthCheckDetail> GetWhere(Expression<Func<ProjectHealthCheckDetail, bool>> where)
        {
            return this.db.ProjectHealthCheckDetail.Where(where).ToList();
        }

        public ProjectHealthCheckDetail GetOneById(long companyId, Guid serverId)
        {
            // Returns null when no row has both values.
            return this.db.ProjectHealthCheckDetail.FirstOrDefault(x => x.CompanyId == companyId && x.Serverguid == serverId);
        }

    }
}

/*
 * Reads and writes VerificationAssignationWorkspace rows through its own WorkspaceContext, created
 * in the constructor and kept for the repository's lifetime. Rows are matched by CompanySerial
 * instead of by Id. Upsert looks a row up by that serial and either inserts the new entity or
 * copies its values onto the tracked row. Each write runs SaveChanges in its own transaction and
 * commits after it.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.Workspace;
using Microsoft.EntityFrameworkCore.Storage;

namespace FensaTix.Repository
{
    public class VerificationAssignationWorkspaceRepository
    {
        private readonly WorkspaceContext db;

        public VerificationAssignationWorkspaceRepository()
        {
            db = new WorkspaceContext();
        }

        #region Private

        private void Update(VerificationAssignationWorkspace existingEntity, VerificationAssignationWorkspace newEntity)
        {
            using IDbContextTransaction dbTransaction = db.Database.BeginTransaction();
            // Unlike the Id-based repositories, no key is copied onto newEntity first, so
            // SetValues also carries newEntity's key values over to the tracked row.
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            dbTransaction.Commit();
        }

        #endregion

        public void Create(VerificationAssignationWorkspace entity)
        {
            using IDbContextTransaction dbTransaction = db.Database.BeginTransaction();
            db.VerificationAssignationWorkspace.Add(entity);
            db.SaveChanges();
            dbTransaction.Commit();
        }

        public void Upsert(VerificationAssignationWorkspace newEntity)
        {
            // Matching is by CompanySerial alone, so if two rows share a serial, only the first
            // one found is updated.
            var existingEntity = db.VerificationAssignationWorkspace.FirstOrDefault(x =>
                x.CompanySerial == newEntity.CompanySerial);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        public List<VerificationAssignationWorkspace> GetAll()
        {
            return db.VerificationAssignationWorkspace.ToList();
        }

        /// <summary>
        /// Compares the argument with CompanySerial, so for the same string it returns the same row
        /// as GetOneByCompanySerial, or null.
        /// </summary>
        public VerificationAssignationWorkspace GetOneByDeviceSerial(string deviceSerial)
        {
            return db.VerificationAssignationWorkspace
                .Where(s => s.CompanySerial == deviceSerial)
                .FirstOrDefault();
        }
        
        public VerificationAssignationWorkspace GetOneByCompanySerial(string companySerial)
        {
            // Returns null when no row has this serial.
            return db.VerificationAssignationWorkspace
                .Where(w => w.CompanySerial == companySerial)
                .FirstOrDefault();
        }
    }
}

/*
 * Reads and writes Ffareas rows through a context that each repository instance owns, wrapping
 * each write in a transaction that commits after SaveChanges. Besides plain lookups, it resolves
 * areas through other tables: AreaGroupView rows filtered by company or branch, and
 * AreaGroupingConfigurations rows that link a parent area to child areas, each joined back to
 * Ffareas by Id. Every query runs at once through ToList or First.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace FensaTix.Repository
{
    public class FfAreaRepository
    {


        readonly RetailCamControlPanelContext db;

        public FfAreaRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        void Update(Ffareas existingEntity, Ffareas newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            newEntity.Id = existingEntity.Id;
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            db.SaveChanges();
            transaction.Commit();
        }

        public List<Ffareas> GetWhere(Expression<Func<Ffareas, bool>> where)
        {
            return db.Ffareas.Where(where).ToList();
        }

        public void Create(Ffareas entity)
        {
            using var transaction = db.Database.BeginTransaction();

            db.Ffareas.Add(entity);

            db.SaveChanges();
            transaction.Commit();
        }

        /// <summary>
        /// Relies on Create having saved the entity, so the returned Id includes any key value the
        /// store generated.
        /// </summary>
        public Int64 CreateAndReturnId(Ffareas entity)
        {
            Create(entity);
            return entity.Id;
        }

        public void Upsert(Ffareas newEntity)
        {
            var insert = db.Ffareas.Where(x => newEntity.Id == x.Id).FirstOrDefault();

            if (insert == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(insert, newEntity);
            }
        }

        public void BulkUpdateArea(List<Ffareas> entity)
        {
            using var transaction = db.Database.BeginTransaction();

            // UpdateRange attaches the listed entities and marks them modified, so their columns
            // are written whole rather than only the ones that changed.
            db.Ffareas.UpdateRange(entity);

            db.SaveChanges();
            transaction.Commit();
        }

        public List<Ffareas> GetAll()
        {
            return db.Ffareas.ToList();
        }

        public List<Ffareas> GetAreaGroupsByCompanyId(long companyId)
        {
            // Each matching view row yields the areas whose Id equals its AreaId, so an area
            // listed in two rows comes back twice: rows (AreaId 5, CompanyId 1) and (AreaId 5,
            // CompanyId 1) return area 5 twice.
            return db.AreaGroupView
                .Where(areaGroup => areaGroup.CompanyId == companyId)
                .SelectMany(areaGroup => db.Ffareas
                .Where(area => area.Id == areaGroup.AreaId))
                .ToList();
        }

        public List<Ffareas> GetAreaGroupsByBranchId(long branchId)
        {
            return db.AreaGroupView
                .Where(areaGroup => areaGroup.BranchId == branchId)
                .SelectMany(areaGroup => db.Ffareas
                .Where(area => area.Id == areaGroup.AreaId))
                .ToList();
        }

        public List<Ffareas> GetAreasByBranchId(long branchId) 
        {
            return db.Ffareas.Where(area => area.BranchId == branchId).ToList();
        }

        public List<Ffareas> GetAreasByCompanyId(long companyId) 
        {
            // Filters through the Branch navigation, so areas are matched by their branch's
            // CompanyId rather than by a column on Ffareas.
            return db.Ffareas.Where(area => area.Branch.CompanyId == companyId).ToList();
        }

        public List<Ffareas> GetAreasByAreaGroupId(long areaGroupId)
        {
            return db.AreaGroupingConfigurations
                .Where(config => config.ParentAreaId == areaGroupId)
                .SelectMany(config => db.Ffareas
                .Where(area => area.Id == config.ChildAreaId))
                .ToList();
        }

        public Ffareas GetOneById(long id)
        {
            // Unlike the other lookups, uses First, which throws InvalidOperationException when no
            // area has the given Id.
            return db.Ffareas.Where(area => area.Id == id).First();
        }
    }
}

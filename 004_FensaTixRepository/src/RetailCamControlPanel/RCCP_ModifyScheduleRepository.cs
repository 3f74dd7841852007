/*
 * Manages ModifySchedules rows through one RetailCamControlPanelContext that the repository holds
 * for its whole life, so entities read by one method stay tracked and can be changed by another.
 * Each write runs in an explicit transaction, and any failure is rethrown as a plain Exception
 * whose message holds the original exception text. BulkUpdate and Upsert look up the stored row
 * first and then call Update, which copies the new values onto that tracked row.
 */
using F = FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FensaTix.Repository.RetailCamControlPanel
{
	public class RCCP_ModifyScheduleRepository
	{
        /// <summary>
        /// Shared by every method, so an instance of this repository holds this context for as long
        /// as the instance is used.
        /// </summary>
        private readonly RetailCamControlPanelContext db;
		public RCCP_ModifyScheduleRepository()
		{
            this.db = new RetailCamControlPanelContext();
		}
		public List<ModifySchedules> GetAll()
        {
            return db.ModifySchedules.ToList();
        }

		public List<ModifySchedules> GetWhere(Expression<Func<ModifySchedules, bool>> where)
		{
			return db.ModifySchedules.Where(where).ToList();
		}

		public ModifySchedules Create(ModifySchedules entity)
		{
            // Opening the transaction before the add means the insert is committed only if
            // SaveChanges succeeds.
            var transaction = this.db.Database.BeginTransaction();
			try
			{
                var result = db.ModifySchedules.Add(entity);
                this.db.SaveChanges();

                transaction.Commit();

                return result.Entity;
			}
			catch (Exception e)
			{
                // Disposing a transaction that was never committed rolls it back.
                transaction.Dispose();
				throw new Exception("ModifySchedule Creation Failed: " + e.ToString());
			}
		}

        public ModifySchedules Update(ModifySchedules existingEntity, ModifySchedules newEntity)
        {
            var transaction = this.db.Database.BeginTransaction();

            try
            {
                // Copying the key first keeps SetValues from trying to change the primary key of
                // the tracked row.
                newEntity.Id = existingEntity.Id;
                // SetValues copies newEntity's scalar property values onto the tracked
                // existingEntity, and only the values that differ are saved.
                db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
                this.db.SaveChanges();

                transaction.Commit();
                // Returns newEntity, not the tracked instance; both now hold the same values.
                return newEntity;
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("ModifySchedule Update Failed: " + e.ToString());
            }
        }

        public void Delete(ModifySchedules entity)
		{
            var transaction = this.db.Database.BeginTransaction();

            try
            {
                this.db.ModifySchedules.Remove(entity);
                this.db.SaveChanges();

                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("ModifySchedule Delete Failed: " + e.ToString());
            }
		}

        /// <summary>
        /// The whole list is inserted under one transaction and one SaveChanges, so either all rows
        /// are saved or none.
        /// </summary>
        public void BulkCreate(List<ModifySchedules> entity)
        {
            var transaction = this.db.Database.BeginTransaction();

            try
            {
                this.db.ModifySchedules.AddRange(entity);
                this.db.SaveChanges();

                transaction.Commit();

            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("ModifySchedule Bulk Creation Failed: " + e.ToString());
            }
        }

        public void BulkUpdate(List<ModifySchedules> entityList)
        {
            try
            {
                foreach (var entity in entityList)
                {
                    // Each item is updated and committed on its own, so a failure part way leaves
                    // earlier items saved; an item whose id has no row is skipped.
                    var existingEntity = this.db.ModifySchedules.FirstOrDefault(x => entity.Id == x.Id);
                    if (existingEntity == null)
                    {
                        continue;
                    }
                    this.Update(existingEntity, entity);
                }
            }
            catch (Exception e)
            {
                // Failures from Update arrive already wrapped, so the final message nests both
                // texts.
                throw new Exception("ModifySchedule Bulk Update Failed: " + e.ToString());
            }
        }

        /// <summary>
        /// All entities are deleted in one transaction; the entities must carry keys of existing
        /// rows.
        /// </summary>
        public void BulkDelete(List<ModifySchedules> entity)
        {
            var transaction = this.db.Database.BeginTransaction();

            try
            {
                this.db.ModifySchedules.RemoveRange(entity);
                this.db.SaveChanges();

                transaction.Commit();

            }
            catch (Exception e)
            {
                transaction.Dispose();
                throw new Exception("ModifySchedule Bulk Deletion Failed: " + e.ToString());
            }
        }

        public void Upsert(ModifySchedules newEntity)
        {
            // A row matches when it has the same StaffId, the same calendar day of StartDateTime
            // and the same Type; for example, a stored 09:00 start and a new 17:30 start on the
            // same day with equal staff and type count as one row and lead to an update.
            var entity = this.db.ModifySchedules.FirstOrDefault(x => x.StaffId == newEntity.StaffId && x.StartDateTime.Date == newEntity.StartDateTime.Date && x.Type == newEntity.Type);
            if (entity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(entity, newEntity);
            }
        }

    }
}

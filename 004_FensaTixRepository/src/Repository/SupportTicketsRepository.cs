/*
 * Reads, inserts and upserts SupportTickets through one SupportPortalContext, which is created in
 * the constructor and shared by every method. Entities loaded by GetAll, GetWhere or Upsert
 * therefore stay tracked by that context for as long as the repository lives. Upsert looks up a
 * ticket by SupportTicketId, not by Id, and then calls Create or Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.SupportPortal; 

namespace Repository
{
    public class SupportTicketsRepository
    {
        private readonly SupportPortalContext db;

        public SupportTicketsRepository()
        {
            db = new SupportPortalContext();
        }

        #region Create,Update and Upsert
        public void Create(SupportTickets entity)
        {
            // If SaveChanges throws, Commit is never reached and disposing the transaction rolls
            // it back.
            using (var transaction = db.Database.BeginTransaction())
            {
                db.SupportTickets.Add(entity);
                db.SaveChanges();
                transaction.Commit();
            }
        }
        void Update(SupportTickets existingEntity, SupportTickets newEntity)
        {
            using var transaction = db.Database.BeginTransaction();
            // Id is taken from the stored row so that SetValues cannot change the primary key.
            // Because existingEntity is tracked by the shared context, SetValues marks only the
            // properties whose values actually differ.
            newEntity.Id = existingEntity.Id;
            // update the parent entity
            db.Entry(existingEntity).CurrentValues.SetValues(newEntity);
            transaction.Commit();
            // save the changes
            db.SaveChanges();
        }

        public List<SupportTickets> GetAll()
        {
            return db.SupportTickets.ToList();
        }       

        public List<SupportTickets> GetWhere(Expression<Func<SupportTickets, bool>> where)
        {
            return db.SupportTickets.Where(where).ToList();
        }
        public void Upsert(SupportTickets newEntity)
        {
            SupportTickets existingEntity = db.SupportTickets.FirstOrDefault(x=>x.SupportTicketId==newEntity.SupportTicketId);
            if (existingEntity == null)
            {
                Create(newEntity);
            }
            else
            {
                Update(existingEntity, newEntity);
            }
        }

        #endregion
    }
}

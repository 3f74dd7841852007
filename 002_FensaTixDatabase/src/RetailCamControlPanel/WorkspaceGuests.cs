/*
 * Holds a company guest's name and email, tied to a server guid and its creator, and soft-deleted
 * through IsDeleted; DeletedDateTime is non-nullable, so it holds a value even for guests that are
 * not deleted.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class WorkspaceGuests
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public Guid ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long CreatedBy { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime DeletedDateTime { get; set; }

    }
}

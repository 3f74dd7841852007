/*
 * Names an event type for a company, with its creator, creation time and separate IsActive and
 * IsDeleted flags.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EventTypes
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public long CreatedUserId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}

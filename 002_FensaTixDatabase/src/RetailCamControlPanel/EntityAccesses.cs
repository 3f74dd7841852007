/*
 * Stores a privacy string under a Guid key for an entity identified by an int type code and a
 * string id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EntityAccesses
    {
        public Guid Id { get; set; }
        public int EntityType { get; set; }
        public string EntityTypeId { get; set; }
        public string Privacy { get; set; }
    }
}

/*
 * Pairs an optional int EntityTypeId with an EntityName; the id may be null.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class EntityType
    {
        public int? EntityTypeId { get; set; }
        public string EntityName { get; set; }
    }
}

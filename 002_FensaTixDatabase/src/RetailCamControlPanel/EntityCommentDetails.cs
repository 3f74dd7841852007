/*
 * Attaches a user comment id to an entity identified by an int type code and a string id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EntityCommentDetails
    {
        public long Id { get; set; }
        public long UserCommentId { get; set; }
        public int EntityType { get; set; }
        public string EntityId { get; set; }
    }
}

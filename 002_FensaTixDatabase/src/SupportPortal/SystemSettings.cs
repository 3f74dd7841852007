/*
 * Holds one named setting with its configuration text and an optional user id, under a long Id.
 */
namespace FensaTix.Database.SupportPortal
{
    public class SystemSettings
    {
        public long Id { get; set; }
        public string Setting { get; set; }
        public string Configuration { get; set; }
        public long? OdooUserId { get; set; }
    }
}

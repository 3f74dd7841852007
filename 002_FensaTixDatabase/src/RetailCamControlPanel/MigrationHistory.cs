/*
 * Stores a migration id, context key, binary model and product version string; the class has no Id
 * field.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MigrationHistory
    {
        public string MigrationId { get; set; }
        public string ContextKey { get; set; }
        public byte[] Model { get; set; }
        public string ProductVersion { get; set; }
    }
}

/*
 * Plain holder of three strings and a byte array; a new instance starts with all four null.
 */
namespace FensaTix.Database.RetailCamModule
{
    public class MigrationHistory
    {
        public string MigrationId { get; set; }
        public string ContextKey { get; set; }
        public byte[] Model { get; set; }
        public string ProductVersion { get; set; }
    }
}

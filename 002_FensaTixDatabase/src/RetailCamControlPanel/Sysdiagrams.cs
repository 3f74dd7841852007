/*
 * Diagram record with a name, principal id, diagram id, optional version and a byte array
 * definition.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Sysdiagrams
    {
        public string Name { get; set; }
        public int PrincipalId { get; set; }
        public int DiagramId { get; set; }
        public int? Version { get; set; }
        public byte[] Definition { get; set; }
    }
}

/*
 * Holds a module name under a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmmoduleTypes
    {
        public long Id { get; set; }
        public string ModuleName { get; set; }
    }
}

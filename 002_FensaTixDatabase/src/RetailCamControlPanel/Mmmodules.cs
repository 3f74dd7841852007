/*
 * Attaches a module name to an int BranchId, with no id link to MmmoduleTypes.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class Mmmodules
    {
        public long Id { get; set; }
        public string ModuleName { get; set; }
        public int BranchId { get; set; }
    }
}

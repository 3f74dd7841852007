/*
 * Holds one module's schedule settings: a start duration, a repeat interval and an enabled flag.
 * The code fixes no unit for either long value.
 */
namespace FensaTix.Database.CentralServerControl
{
    public partial class WindowsServiceModules
    {
        public long Id { get; set; }
        public string ModuleName { get; set; }
        public long StartDuration { get; set; }
        public long RepeatInterval { get; set; }
        public bool IsEnabled { get; set; }
    }
}

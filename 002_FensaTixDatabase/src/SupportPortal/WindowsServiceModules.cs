/*
 * Holds one module's name, start duration, repeat interval and enabled flag, like the timing
 * fields of ModuleConfigurations under different names.
 */
namespace FensaTix.Database.SupportPortal
{
    public class WindowsServiceModules
    {
        public long Id { get; set; }
        public string ModuleName { get; set; }
        public long StartDuration { get; set; }
        public long RepeatInterval { get; set; }
        public bool IsEnabled { get; set; }
    }
}

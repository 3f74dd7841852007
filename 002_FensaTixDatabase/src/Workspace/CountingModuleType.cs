/*
 * Holds one counting module type with its name, category and string fields stating which device
 * type, module type id and firmware condition and version it works with.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class CountingModuleType
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string CompatibleDeviceType { get; set; }
        public string CompatibleCountingModuleTypeId { get; set; }
        public string CompatibleFirmwareCondition { get; set; }
        public string CompatibleFirmware { get; set; }
        public long TagId { get; set; }
    }
}

/*
 * Holds one component's board test results: three working flags, an integer antenna strength, a
 * MAC address string and a firmware version id, plus a ComponentList reference.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class SpaceSenseBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public bool IsLedLightWorking { get; set; }
        public bool IsTofWorking { get; set; }
        public bool IsHardResetWorking { get; set; }
        public int AntennaStrength { get; set; }
        public string PrimaryMacAddress { get; set; }
        public long FirmwareVersionId { get; set; }

        public virtual ComponentList Component { get; set; }
    }
}

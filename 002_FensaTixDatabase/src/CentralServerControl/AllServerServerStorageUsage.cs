/*
 * Records storage use for one drive of a module; Usage and TotalStorage are doubles whose units
 * the class does not fix.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AllServerServerStorageUsage
    {
        public Guid RowId { get; set; }
        public string ModuleGuid { get; set; }
        public string DriveName { get; set; }
        public double Usage { get; set; }
        public double TotalStorage { get; set; }
    }
}

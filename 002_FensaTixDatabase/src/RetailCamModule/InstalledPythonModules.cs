/*
 * Records one module's name and version text with separate Python 2 and Python 3 flags, so any mix
 * of the two, including neither, can be stored.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class InstalledPythonModules
    {
        public long Id { get; set; }
        public Guid ModuleGuid { get; set; }
        public string ModuleName { get; set; }
        public string ModuleVersion { get; set; }
        public bool IsInstalledOnPython2 { get; set; }
        public bool IsInstalledOnPython3 { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
    }
}

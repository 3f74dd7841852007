/*
 * Describes one module record with its settings and three related collections. The constructor
 * fills each collection with an empty HashSet, so a new instance starts with no related items
 * rather than null references.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.CentralServerControl
{
    public partial class RetailCamModules
    {
        /// <summary>
        /// Starts all three collections empty, so callers can add to them at once without a null
        /// check. A setter can still replace any of them later.
        /// </summary>
        public RetailCamModules()
        {
            AllServerModuleLists = new HashSet<AllServerModuleLists>();
            Dbscripts = new HashSet<Dbscripts>();
            ModuleVersions = new HashSet<ModuleVersions>();
        }

        public Guid ModuleId { get; set; }
        public string ModuleName { get; set; }
        public long PortNumber { get; set; }
        public bool Duplicatable { get; set; }
        public bool IsCodeFirst { get; set; }
        public bool SyncToClientServer { get; set; }
        public string IncludeFolders { get; set; }
        public string IncludeFiles { get; set; }
        public string ApiToUploadPackage { get; set; }
        public long ProjectType { get; set; }
        public string CommonIncludeFoldersAndFiles { get; set; }
        public string WindowsIncludeFoldersAndFiles { get; set; }
        public string LinuxIncludeFoldersAndFiles { get; set; }
        public int Platform { get; set; }

        public virtual ICollection<AllServerModuleLists> AllServerModuleLists { get; set; }
        public virtual ICollection<Dbscripts> Dbscripts { get; set; }
        public virtual ICollection<ModuleVersions> ModuleVersions { get; set; }
    }
}

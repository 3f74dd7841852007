/*
 * Describes an app for packaging, with folder and file include lists split into common, Windows
 * and Linux strings, an upload API address, a platform number and a client-server sync flag.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class AppLists
    {
        public Guid AppId { get; set; }
        public string AppName { get; set; }
        public bool SyncToClientServer { get; set; }
        public string IncludeFolders { get; set; }
        public string IncludeFiles { get; set; }
        public string ApiToUploadPackage { get; set; }
        public string CommonIncludeFoldersAndFiles { get; set; }
        public string WindowsIncludeFoldersAndFiles { get; set; }
        public string LinuxIncludeFoldersAndFiles { get; set; }
        public long Platform { get; set; }
    }
}

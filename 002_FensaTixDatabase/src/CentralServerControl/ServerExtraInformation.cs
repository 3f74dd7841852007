/*
 * Holds one named remark for a database and module pair. The database GUID, module GUID and module
 * id are all kept as strings.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class ServerExtraInformation
    {
        public Guid RowId { get; set; }
        public string DatabaseGuid { get; set; }
        public string ModuleGuid { get; set; }
        public string ModuleId { get; set; }
        public string RemarkName { get; set; }
        public string RemarkContent { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}

/*
 * Stores a company's import file header mapping as a single text value, keyed by a Guid, together
 * with its creation time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserDefinedImportFileHeaderMappings
    {
        public Guid Id { get; set; }
        public long CompanyId { get; set; }
        public string MappingDetails { get; set; }
        public DateTime RowCreatedDateTime { get; set; }

        public virtual Companies Company { get; set; }
    }
}

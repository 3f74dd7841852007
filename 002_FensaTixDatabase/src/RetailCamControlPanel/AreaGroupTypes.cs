/*
 * Defines a named area group type for a company, keyed by GUID and flagged if the system created
 * it.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaGroupTypes
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public long CompanyId { get; set; }

        public bool SystemCreatedAreaGroup { get; set; }
    }
}

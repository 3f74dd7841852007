/*
 * Links a mirror id string to a company, keyed by a Guid row id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MagicMirrorCompanyLinks
    {
        public Guid RowId { get; set; }
        public string MirrorId { get; set; }
        public long CompanyId { get; set; }

        public virtual Companies Company { get; set; }
    }
}

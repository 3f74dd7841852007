/*
 * Per-company, per-server flag saying whether post-processing is needed; ServerGuid is a string,
 * not a Guid.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyBusPostProcesses
    {
        public Guid Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public bool NeedPostProcess { get; set; }

        public virtual Companies Company { get; set; }
    }
}

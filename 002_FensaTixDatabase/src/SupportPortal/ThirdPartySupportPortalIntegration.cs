/*
 * Records whether a third-party integration is switched on for one server and company, with an
 * optional creation time.
 */
using System;

namespace FensaTix.Database.SupportPortal
{
    public class ThirdPartySupportPortalIntegration
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public bool IsIntegrationOn { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }
}

/*
 * Default access flags per company for one numbered Page, split into user, admin and reseller
 * roles and linked to Companies through CompanyId.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfpageAccessCompanies
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public int Page { get; set; }
        public bool DefaultUserAccess { get; set; }
        public bool DefaultAdminAccess { get; set; }
        public bool DefaultResellerAccess { get; set; }

        public virtual Companies Company { get; set; }
    }
}

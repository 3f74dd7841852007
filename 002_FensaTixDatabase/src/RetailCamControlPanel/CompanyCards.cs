/*
 * Places one card for a company with a sort order and a role-access string; it has no Id of its
 * own.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyCards
    {
        public long CompanyId { get; set; }
        public int CardId { get; set; }
        public int SortOrder { get; set; }
        public string RoleAccess { get; set; }

        public virtual Companies Company { get; set; }
    }
}

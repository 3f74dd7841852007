/*
 * Links a company to an entity by type name and id; EntityTypeId is a string, not a number.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyEntityLinks
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string EntityType { get; set; }
        public string EntityTypeId { get; set; }
    }
}

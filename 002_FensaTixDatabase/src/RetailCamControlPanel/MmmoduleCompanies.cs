/*
 * Links a module type, through its long ModuleTypeId, to a company code, with a description and an
 * app id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmmoduleCompanies
    {
        public long Id { get; set; }
        public long ModuleTypeId { get; set; }
        public string CompanyCode { get; set; }
        public string Description { get; set; }
        public string AppId { get; set; }
    }
}

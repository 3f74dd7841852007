/*
 * Stores a user name, password and timezone for each company code, all kept as strings.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class VcountCredentials
    {
        public long Id { get; set; }
        public string CompanyCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Timezone { get; set; }
    }
}

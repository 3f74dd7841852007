/*
 * Holds a username and password for one company under a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class BetaCubeCredentials
    {
        public long Id { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public long CompanyId { get; set; }
    }
}

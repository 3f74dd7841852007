/*
 * Two connection settings shapes. GoTeleportVM carries an enabled flag, a secure-connection flag,
 * a server address, account and user names, and a password field. ConfigValueVM carries an enabled
 * flag, a token, a subdomain and a server address.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class GoTeleportVM
    {
        public bool IsEnabled { get; set; }
        public bool IsSecureConnection { get; set; }
        public string ServerAddress { get; set; }
        public string ServerAccountName { get; set; }
        public string ServerUsername { get; set; }
        public string ServerEncryptedUserPassword { get; set; }
    }

    public class ConfigValueVM
    {
        public bool Enabled { get; set; }
        public string GoTeleportToken { get; set; }
        public string SubDomain { get; set; }
        public string ServerAddress { get; set; }
    }
}

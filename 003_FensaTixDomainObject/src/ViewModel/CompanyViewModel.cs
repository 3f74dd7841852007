/*
 * Groups the company data types. CompanyVM carries a company's identity plus optional LDAP
 * settings and a connection-test request. CompanyAttributeVM holds string forms of company fields.
 * LDAPInfo and TestLDAPConnectionVM are property bags, several of whose fields start with fixed
 * defaults.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class CompanyVM
    {
        public long Id { get; set; }
        public bool IsUsingAD { get; set; }
        public string Name { get; set; }
        public string CompanyCode { get; set; }
        public string ADId { get; set; }
        public LDAPInfo LDAPInfo { get; set; }
        public TestLDAPConnectionVM testLDAPConnectionVM { get; set; }
    }

    public class CompanyAttributeVM
    {
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
    }

    public class LDAPInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public string parentId { get; set; }
        public LDAPConfig config { get; set; }
        /// <summary>
        /// Because of these defaults, a new LDAPInfo always starts with the ldap provider id and
        /// the Keycloak UserStorageProvider type unless a caller sets them.
        /// </summary>
        public string providerId { get; set; } = "ldap";
        public string providerType { get; set; } = "org.keycloak.storage.UserStorageProvider";
    }

    public class TestLDAPConnectionVM
    {
        public string action { get; set; }
        public string connectionUrl { get; set; }
        public string authType { get; set; }
        public string bindDn { get; set; }
        public string bindCredential { get; set; }
        public string useTruststoreSpi { get; set; } = "ldapsOnly";
        /// <summary>
        /// Unlike the other string fields in this class, which start as null, these two start as
        /// empty strings.
        /// </summary>
        public string connectionTimeout { get; set; } = "";
        public string startTls { get; set; } = "";
    }
}

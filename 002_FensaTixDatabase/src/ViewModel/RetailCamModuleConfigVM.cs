/*
 * Defines the shapes of a module configuration document: the root object, its database
 * connections, project entries, proxy, JWT, identity-provider and authorization settings, and the
 * update and restart instructions. None of these classes holds logic. Only the lists and simple
 * strings on the root get defaults, so those lists start empty and callers can add to them without
 * a null check. The nested objects ProxyServer, DataManagerJwt, Druid and KeyCloakInfo stay null
 * until assigned, so anyone reading them must handle null.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.ViewModel
{
    public class RetailCamModuleConfigVM
    {
        public string RetailCamModuleURL { get; set; } = "";
        public List<ProjectConfiguration> ProjectConfiguration { get; set; } = new List<ProjectConfiguration>();
        /// <summary>
        /// A version of 0 is the value before any version is set.
        /// </summary>
        public int ConfigVersion { get; set; } = 0;
        public ProxyServerVM ProxyServer { get; set; }
        public List<DBConnectionVM> DatabaseConnectionString { get; set; } = new List<DBConnectionVM>();
        public JwtTokenObject DataManagerJwt { get; set; }
        public string Data_Manager_API_Server_Local { get; set; }
        public string ServerListenerServiceMonitorId { get; set; } = "";
        public Druid Druid { get; set; }
        /// <summary>
        /// RCCPLoginType is an int code with no default, so it reads 0 unless assigned.
        /// </summary>
        public int RCCPLoginType { get; set; }
        public KeyCloakInfo KeyCloakInfo { get; set; }
    }

    /// <summary>
    /// Holds the realm, client id, client secret and base URL of a Keycloak identity server.
    /// </summary>
    public class KeyCloakInfo
    {
        public string Realm { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string KeycloakUrl { get; set; }
    }
    /// <summary>
    /// Describes one database connection. The provider defaults to MsSQLServer, and the enable and
    /// SSL flags default to false, so a newly created entry stays off until IsEnabled is set.
    /// </summary>
    public class DBConnectionVM
    {
        public string Name { get; set; }
        public global::Database.Enum.DBProviderType DBProviderType { get; set; } = global::Database.Enum.DBProviderType.MsSQLServer;
        public string DataSource { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// MaxPoolSize has no default and reads 0 unless assigned.
        /// </summary>
        public int MaxPoolSize { get; set; }
        public string InitialCatalog { get; set; }
        public string Metadata { get; set; } = "";
        public bool IsEnabled { get; set; } = false;
        public bool IsEnabledInDevExpress { get; set; } = false;
        public bool IsUsingSSL { get; set; } = false;
    }
    /// <summary>
    /// Pairs a connection name with a ready-built connection string.
    /// </summary>
    public class ActiveDBConnection
    {
        public string ToConnectDB { get; set; }
        public string ConnectionString { get; set; }
    }
    public class ProjectConfiguration
    {
        /// <summary>
        /// Id defaults to 0, which is the value of an entry that has not been given an id.
        /// </summary>
        public long Id { get; set; } = 0;
        public string Name { get; set; }
        public string RootFolder { get; set; }
        public string URL { get; set; }
    }
    /// <summary>
    /// Describes one configuration update: a key, an int action code, a value, and an optional list
    /// of replacements and a final action. ReplaceValue and FinalAction have no initializer, so
    /// both are null unless supplied.
    /// </summary>
    public class GetUpdateConfigVM
    {
        public string Key { get; set; }
        public int Action { get; set; }
        public string Value { get; set; }
        public bool IsDirectSync { get; set; }
        public List<ReplaceValueObject> ReplaceValue { get; set; }
        public FinalActionObject FinalAction { get; set; }
    }
    /// <summary>
    /// Names a key to replace and where its new value comes from: a module id, a URL and an int
    /// method code.
    /// </summary>
    public class ReplaceValueObject
    {
        public string ReplaceKey { get; set; }
        public string ReplaceSourceModuleId { get; set; }
        public string ReplaceSourceUrl { get; set; }
        public int ReplaceSourceAPIMethod { get; set; }
    }
    public class FinalActionObject
    {
        /// <summary>
        /// RestartService has no initializer and is null until set.
        /// </summary>
        public List<RestartServiceObject> RestartService { get; set; }
    }
    /// <summary>
    /// Names a module and its int project type, together with the start and stop scripts used to
    /// restart it.
    /// </summary>
    public class RestartServiceObject
    {
        public string ModuleId { get; set; }
        public int ProjectType { get; set; }
        public string StartScript { get; set; }
        public string StopScript { get; set; }
    }
    /// <summary>
    /// Holds the audience, issuer and signing secret used to validate tokens.
    /// </summary>
    public class JwtTokenObject
    {
        public string ValidAudience { get; set; }
        public string ValidIssuer { get; set; }
        public string Secret { get; set; }
    }
    /// <summary>
    /// A token string paired with its expiry time; the property names are lower case, unlike the
    /// rest of these classes.
    /// </summary>
    public class JwtTokenVM
    {
        public string jwtToken { get; set; }
        public DateTime expiration { get; set; }
    }
    public class Druid
    {
        public string Authorization { get; set; }
    }
    /// <summary>
    /// Pairs a provider type with a display name and a connection string.
    /// </summary>
    public class DevExpressConnectionVM
    {
        public global::Database.Enum.DBProviderType DBProviderType { get; set; }
        public string ConStringDisplayName { get; set; }
        public string ConString { get; set; }
    }
    /// <summary>
    /// Proxy settings that start disabled, with all flags false and the address, username and
    /// password empty, so a new object describes no proxy until it is filled in.
    /// </summary>
    public class ProxyServerVM
    {
        public bool ProxyEnabled { get; set; } = false;
        public bool BypassOnLocal { get; set; } = false;
        public bool UseDefaultCredentials { get; set; } = false;
        public string ProxyAddress { get; set; } = "";
        public bool RequiredAuthentication { get; set; } = false;
        public string ProxyUsername { get; set; } = "";
        public string ProxyPassword { get; set; } = "";

    }

}

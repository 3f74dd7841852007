namespace FensaTix.Utility
{
    /// <summary>
    /// Answer of Keycloak's token endpoint, as KeyCloakUtility reads it.
    /// </summary>
    public class KeyCloakLoginViewModel
    {
        public string access_token { get; set; }
    }
}

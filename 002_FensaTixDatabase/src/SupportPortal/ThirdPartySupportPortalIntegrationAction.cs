/*
 * Describes one call tied to an integration: the action name, REST method, endpoint, header text,
 * and payload and response mapper text, all as strings.
 */
namespace FensaTix.Database.SupportPortal
{
    public class ThirdPartySupportPortalIntegrationAction
    {
        public long Id { get; set; }
        /// <summary>
        /// Same long type as ThirdPartySupportPortalIntegration.Id.
        /// </summary>
        public long IntegrationId { get; set; }
        public string Apiaction { get; set; }
        public string RestapiMethod { get; set; }
        public string ApipayloadMapper { get; set; }
        public string RestapiEndpoint { get; set; }
        public string RestapiHeader { get; set; }
        public string RestapiResponseMapper { get; set; }
    }
}

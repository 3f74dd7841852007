/*
 * Ties one short link to an optional item through LinkItemId, which may be null, and tags the link
 * with a usage type string.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class LinkShortenerLinkages
    {
        public long Id { get; set; }
        public long? LinkItemId { get; set; }
        public long LinkShortenerId { get; set; }
        public string UsageType { get; set; }

        public virtual LinkShorteners LinkShortener { get; set; }
    }
}

/*
 * Pairs a full URL with its shortened form and creation time, and lists the linkage rows that
 * point at it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class LinkShorteners
    {
        public LinkShorteners()
        {
            // An empty set lets linkages be added to a new instance without a null check.
            LinkShortenerLinkages = new HashSet<LinkShortenerLinkages>();
        }
        public long Id { get; set; }
        public string Url { get; set; }
        public string ShortenUrl { get; set; }
        public DateTime CreationDateTime { get; set; }
        public bool HasDomain { get; set; }

        public virtual ICollection<LinkShortenerLinkages> LinkShortenerLinkages { get; set; }
    }
}

/*
 * Keeps one ranking result for a keyword in a location: domains, rank group and absolute rank,
 * location details and the aggregation time.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class KeywordCountryRanking
    {
        public long Id { get; set; }
        public string Keyword { get; set; }
        public string Sedomain { get; set; }
        /// <summary>
        /// Both ranks are nullable, so a missing rank stays null instead of reading as zero.
        /// </summary>
        public int? RankGroup { get; set; }
        public int? RankAbsolute { get; set; }
        public string Domain { get; set; }
        public int? LocationCode { get; set; }
        public DateTime? AggregationDateTime { get; set; }
        public string LocationName { get; set; }
        public string Breadcrumb { get; set; }
    }
}

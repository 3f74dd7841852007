/*
 * Saves a named query-builder filter for a page and user, with sharing and page-default flags and
 * deletion tracked by IsDeleted plus DeletedDateTime.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FavouriteFilters
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string QueryBuilderFilterValue { get; set; }
        public long PageId { get; set; }
        public int UserSource { get; set; }
        public int UserLevel { get; set; }
        public long UserId { get; set; }
        public bool CanShare { get; set; }
        public bool IsPageDefaultFavouriteFilter { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        /// <summary>
        /// ParentFavouriteId is a non-nullable long, so a filter with no parent still holds a
        /// number, 0 on a new instance.
        /// </summary>
        public long ParentFavouriteId { get; set; }
    }
}

/*
 * Describes one navigation page: its action, parent link, sort order, logo, and a flag to hide it
 * from the hierarchy.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class PageVM
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// A non-nullable long, so a page with no parent still carries a number, which is 0 when
        /// unset.
        /// </summary>
        public long ParentId { get; set; }
        public int SortOrder { get; set; }
        public string Logo { get; set; }
        public bool IsHiddenFromHierarchy { get; set; }
    }
}

/*
 * Describes one entry in a page hierarchy by name, controller, action and logo, with a sort order,
 * a parent, a visibility flag and a permission name.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PortalPages
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ActionName { get; set; }
        public string ControllerName { get; set; }
        public string Logo { get; set; }
        public int SortOrder { get; set; }
        /// <summary>
        /// ParentId is not nullable, so even a page with no parent holds some Guid value.
        /// </summary>
        public Guid ParentId { get; set; }
        public bool HiddenFromHierarchy { get; set; }
        public string ViewPermissionName { get; set; }
    }
}

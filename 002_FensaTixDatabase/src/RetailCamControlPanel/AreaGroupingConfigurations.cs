/*
 * Links a parent area id to a child area id, with one pair in each GUID-keyed row.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaGroupingConfigurations
    {
        public Guid Id { get; set; }

        public long ParentAreaId { get; set; }

        public long ChildAreaId { get; set; }
    }
}

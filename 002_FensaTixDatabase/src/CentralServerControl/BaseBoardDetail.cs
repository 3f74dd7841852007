/*
 * Links a detail row to one ComponentList entry through ComponentId, with Component as the related
 * object.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class BaseBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }

        public virtual ComponentList Component { get; set; }
    }
}

/*
 * Stores tested X and Y values for a camera board, with optional links to a component and to a
 * paired component group.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class CameraBoardDetail
    {
        public Guid Id { get; set; }
        public Guid? ComponentId { get; set; }
        public double TestedXvalue { get; set; }
        public double TestedYvalue { get; set; }
        public Guid? PairedComponentGroupId { get; set; }

        public virtual ComponentList Component { get; set; }
    }
}

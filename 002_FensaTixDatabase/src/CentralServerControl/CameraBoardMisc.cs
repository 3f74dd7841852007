/*
 * Holds extra camera board detail as a DetailType name and a DetailValue string, tied to an
 * optional component and carrying the variant text.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class CameraBoardMisc
    {
        public Guid Id { get; set; }
        public Guid? ComponentId { get; set; }
        public string ComponentVariant { get; set; }
        public string DetailType { get; set; }
        public string DetailValue { get; set; }

        public virtual ComponentList Component { get; set; }
    }
}

/*
 * Holds one component's detail record, with four colour values and a version kept as strings, and
 * exposes both a ComponentId value and a ComponentList reference.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class RgbBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public string Red { get; set; }
        public string Green { get; set; }
        public string Blue { get; set; }
        public string Yellow { get; set; }
        public string Version { get; set; }
        public string Detail { get; set; }

        public virtual ComponentList Component { get; set; }
    }
}

/*
 * Holds one component's board readings, with signal, distance and detail kept as strings, and a
 * reference to its ComponentList.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class TofBoardDetail
    {
        public Guid Id { get; set; }
        public Guid ComponentId { get; set; }
        public string Signal { get; set; }
        public string Distance { get; set; }
        public string Detail { get; set; }

        public virtual ComponentList Component { get; set; }
    }
}

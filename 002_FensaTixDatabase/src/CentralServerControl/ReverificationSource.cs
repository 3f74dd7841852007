/*
 * Holds one source record; its creation time is nullable, so it may be unset.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class ReverificationSource
    {
        public int Id { get; set; }
        public string Source { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }
}

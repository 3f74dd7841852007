/*
 * Inside this namespace the name Enum refers to this class, not to System.Enum.
 */
using System;

namespace FensaTix.Database.Module.IncidentModule
{
    public class Enum
    {
        public long Id { get; set; }
        public string Type { get; set; }
        public int? Value { get; set; }
        public string Name { get; set; }
    }
}

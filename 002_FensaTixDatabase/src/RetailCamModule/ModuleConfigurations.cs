/*
 * Holds a module's two interval values and enabled flag; ModuleGuid is a string here, and
 * LastUpdatedDateTime is the only value-typed field that may be null.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class ModuleConfigurations
    {
        public long Id { get; set; }
        public string ModuleGuid { get; set; }
        public string ModuleName { get; set; }
        public long StartInterval { get; set; }
        public long RepeatInterval { get; set; }
        public bool IsEnabled { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
    }
}

/*
 * Minimal rule record with a row id, a name, a creation time and an optional update time that
 * stays null until it is set.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleObjects
    {
        public long RowId { get; set; }
        public string RuleName { get; set; }
        public DateTime CreationDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
    }
}

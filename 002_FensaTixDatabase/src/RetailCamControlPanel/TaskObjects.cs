/*
 * Defines a named task tied to a rule, optionally chained to a next task by its name, with a
 * disable flag; UpdateDateTime may be null.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class TaskObjects
    {
        public long RowId { get; set; }
        public string TaskName { get; set; }
        public long RuleId { get; set; }
        public bool IsDisabled { get; set; }
        public string NextTaskName { get; set; }
        public DateTime CreationDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
    }
}

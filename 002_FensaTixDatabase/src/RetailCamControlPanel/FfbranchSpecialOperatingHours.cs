/*
 * A date-specific opening-hours override for a branch, with an optional recurrence and a free-text
 * comment.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class FfbranchSpecialOperatingHours
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool IsDayOff { get; set; }
        public bool IsRecurrence { get; set; }
        /// <summary>
        /// An int code that is read together with IsRecurrence; its values are not defined in this
        /// class.
        /// </summary>
        public int RecurrenceType { get; set; }
        public long BranchId { get; set; }
        public string Comment { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}

/*
 * Marks, per company, whether a day of the week counts as a weekday; the day is an integer whose
 * numbering is not fixed here.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class WorkWeekConfigurations
    {
        public long Id { get; set; }
        public int DayOfWeek { get; set; }
        public bool IsWeekday { get; set; }
        public long CompanyId { get; set; }

        public virtual Companies Company { get; set; }
    }
}

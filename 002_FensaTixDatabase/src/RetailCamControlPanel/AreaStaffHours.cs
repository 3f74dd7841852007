/*
 * Records a staff count for an area at a value time, together with the time the row was created.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaStaffHours
    {
        public long Id { get; set; }
        public long AreaId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public long StaffCount { get; set; }
        public DateTime RowCreatedDateTime { get; set; }
    }
}

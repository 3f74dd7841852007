/*
 * Plain data holder for one hourly count row; its properties are lowercase and nullable, and
 * currentlocaltime is a nullable DateTime.
 */
using System;
namespace Database.Doris
{
    public class DeviceHourlyAutoCountData 
    {
        public DateTime? currentlocaltime { get; set; }
        public long? heartbeatcount { get; set; }
        public long? areaid { get; set; }
        public long? branchid { get; set; }
        public long? companyid { get; set; }
        public string serial { get; set; }
    }
}

/*
 * Pending job for a device Serial at an allocation time, with a flag marking it completed.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FutureVideoScheduleJobs
    {
        public long Id { get; set; }
        public string Serial { get; set; }
        public DateTime AllocationDateTime { get; set; }
        public bool JobCompleted { get; set; }
    }
}

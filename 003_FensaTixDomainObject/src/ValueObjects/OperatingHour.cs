using System;

namespace FensaTix.ValueObjects
{
    /// <summary>
    /// One weekly opening range of a site: Day is 0 to 6, and a day off covers the whole day.
    /// </summary>
    public class OperatingHour
    {
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public int Day { get; }
        public bool IsDayOff { get; }

        private OperatingHour(DateTime startTime, DateTime endTime, int day, bool isDayOff)
        {
            StartTime = startTime;
            EndTime = endTime;
            Day = day;
            IsDayOff = isDayOff;
        }

        public static OperatingHour Create(DateTime startTime, DateTime endTime, int day, bool isDayOff)
        {
            return new OperatingHour(startTime, endTime, day, isDayOff);
        }
    }
}

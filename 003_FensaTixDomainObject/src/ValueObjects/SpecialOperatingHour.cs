/*
 * Holds one date's override as an immutable value: each property is get-only and set once by the
 * private constructor, so code outside the class builds one only through Create and none changes
 * afterwards.
 */
using System;

namespace FensaTix.ValueObjects
{
    /// <summary>
    /// Opening hours of a site for one calendar date, overriding its weekly hours.
    /// </summary>
    public class SpecialOperatingHour
    {
        public DateTime Date { get; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public bool IsDayOff { get; }
        public bool IsRecurrence { get; }
        public int RecurrenceType { get; }
        public string Comment { get; }

        private SpecialOperatingHour(DateTime date, DateTime startTime, DateTime endTime, bool isDayOff, bool isRecurrence, int recurrenceType, string comment)
        {
            Date = date;
            StartTime = startTime;
            EndTime = endTime;
            IsDayOff = isDayOff;
            IsRecurrence = isRecurrence;
            RecurrenceType = recurrenceType;
            Comment = comment;
        }

        /// <summary>
        /// Passes every argument through as given, so an end before start, or times on a day off,
        /// are stored unchanged.
        /// </summary>
        public static SpecialOperatingHour Create(DateTime date, DateTime startTime, DateTime endTime, bool isDayOff, bool isRecurrence, int recurrenceType, string comment)
        {
            return new SpecialOperatingHour(date, startTime, endTime, isDayOff, isRecurrence, recurrenceType, comment);
        }
    }
}

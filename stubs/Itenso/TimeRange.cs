// Stand-in for Itenso.TimePeriod.TimeRange (TimePeriodLibrary.NET, not served here): only the
// members Site uses. A range given end before start is stored the other way round, as in the
// library; ranges that only touch at one end do not overlap.
using System;

namespace Itenso.TimePeriod
{
    public class TimeRange
    {
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }

        public TimeRange(DateTime start, DateTime end)
        {
            Start = start <= end ? start : end;
            End = start <= end ? end : start;
        }

        public bool OverlapsWith(TimeRange test)
        {
            return Start < test.End && test.Start < End;
        }

        public void ExpandTo(TimeRange period)
        {
            if (period.Start < Start) Start = period.Start;
            if (period.End > End) End = period.End;
        }
    }
}

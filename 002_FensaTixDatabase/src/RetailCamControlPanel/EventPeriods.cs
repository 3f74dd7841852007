/*
 * Gives an event one more start and end date pair; several rows can share an EventId.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EventPeriods
    {
        public long Id { get; set; }
        public long EventId { get; set; }
        public DateTime EventStartDate { get; set; }
        public DateTime EventEndDate { get; set; }
    }
}

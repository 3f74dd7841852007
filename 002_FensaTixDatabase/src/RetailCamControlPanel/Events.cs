/*
 * Stores a company's named event with its own date range and a separate evaluation range.
 * EventType is an int code, and IsDeleted is a flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Events
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int EventType { get; set; }
        public DateTime EventStartDate { get; set; }
        public DateTime EventEndDate { get; set; }
        public DateTime EvaluationStartDate { get; set; }
        public DateTime EvaluationEndDate { get; set; }
        public long CompanyId { get; set; }
        public long CreatedUserId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsDeleted { get; set; }
    }
}

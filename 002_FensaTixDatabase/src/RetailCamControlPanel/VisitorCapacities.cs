/*
 * Sets a capacity and two live thresholds for the target identified by TypeId and Type; the
 * created and updated timestamps are longs, not DateTime values.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class VisitorCapacities
    {
        public long Id { get; set; }
        public long TypeId { get; set; }
        public int Type { get; set; }
        public int Capacity { get; set; }
        public int LiveThreshold1 { get; set; }
        public int LiveThreshold2 { get; set; }
        public long CreatedTimestamp { get; set; }
        public long UpdatedTimestamp { get; set; }
    }
}

/*
 * Ties an event to a target given as a granularity type code plus a long id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EventEntityLinks
    {
        public long Id { get; set; }
        public long EventId { get; set; }
        public int GranularityType { get; set; }
        public long GranularityId { get; set; }
    }
}

/*
 * Plain data holder for a snooze record that ties an incident and an entity, each given by an
 * optional type and a string id, to an optional end date.
 */
namespace FensaTix.Database.Module.IncidentModule
{
    public class Snooze
    {
        public long Id { get; set; }
        public long? IncidentType { get; set; }
        public string IncidentId { get; set; }
        public long? EntityType { get; set; }
        public string EntityTypeId { get; set; }
        public System.DateTime? SnoozeEndDate { get; set; }

        public Snooze()
        {

        }
    }
}

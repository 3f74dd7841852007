/*
 * Plain data holder for one incident log entry: an id, incident type code and id, an optional UTC
 * creation time, and detail, status and message text.
 */
namespace FensaTix.Database.Module.IncidentModule
{
    public class Log
    {
        public long Id { get; set; }
        public int IncidentType { get; set; }
        public string IncidentId { get; set; }
        public System.DateTime? CreatedUtcDateTime { get; set; }
        public string Detail { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }

        public Log()
        {

        }
    }
}

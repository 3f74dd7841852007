/*
 * Stores a code and name with an external IP and port, a message, an int ErrorType and a long
 * Timestamp. The port is a string, so nothing here checks its range.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ncdvrhcs
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public string Message { get; set; }
        public int ErrorType { get; set; }
        public long Timestamp { get; set; }
    }
}

/*
 * A scheduled job holding a message type, its payload as a string, a send time and a status.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MessageJobs
    {
        public Guid Id { get; set; }
        public int MessageType { get; set; }
        public string MessageObject { get; set; }
        public DateTime SendDateTime { get; set; }
        public int Status { get; set; }
    }
}

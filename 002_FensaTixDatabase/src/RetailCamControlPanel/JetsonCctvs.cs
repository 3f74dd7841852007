/*
 * Describes one camera record that belongs to a parent Jetsons record, together with the queue
 * counting rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class JetsonCctvs
    {
        public JetsonCctvs()
        {
            // Because the set starts empty, a new instance can take queue rows without a null
            // check, and adding the same instance twice keeps one entry.
            JetsonQueueCountings = new HashSet<JetsonQueueCountings>();
        }

        public long Id { get; set; }
        public long JetsonId { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Ip { get; set; }
        public string ExternalIp { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime DateUpdated { get; set; }

        public virtual Jetsons Jetson { get; set; }
        public virtual ICollection<JetsonQueueCountings> JetsonQueueCountings { get; set; }
    }
}

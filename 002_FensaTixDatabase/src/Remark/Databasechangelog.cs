using System;

namespace FensaTix.Database.Remark
{
    /// <summary>
    /// Migration history row. Id together with Author and Filename identifies one change set, and
    /// Orderexecuted gives the order in which sets were applied.
    /// </summary>
    public class Databasechangelog
    {
        public string Id { get; set; }
        public string Author { get; set; }
        public string Filename { get; set; }
        public DateTime Dateexecuted { get; set; }
        public int Orderexecuted { get; set; }
        public string Exectype { get; set; }
        /// <summary>
        /// Checksum of the change set when it ran. A different value on a rerun means the source
        /// changed after it was applied.
        /// </summary>
        public string Md5sum { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public string Tag { get; set; }
        public string Liquibase { get; set; }
        public string Contexts { get; set; }
        public string Labels { get; set; }
        public string DeploymentId { get; set; }
    }
}

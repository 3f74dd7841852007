/*
 * Describes one mailing list: its name, a Query string, an external list id, a data-source code
 * and required create, update and last-sync times.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class MailingList
    {
        public long Id { get; set; }
        public string MailingListName { get; set; }
        public DateTime LastSyncOn { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string Query { get; set; }
        public string MailChimpId { get; set; }
        public int DataSource { get; set; }
    }
}

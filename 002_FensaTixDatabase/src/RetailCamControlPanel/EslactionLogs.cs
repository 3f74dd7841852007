/*
 * Logs one action on an item, recording the item type code, the item id as text, the action code,
 * the user, an optional time and free-text details.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslactionLogs
    {
        public long Id { get; set; }
        public int EslItemType { get; set; }
        public string ItemId { get; set; }
        public int ActionId { get; set; }
        public int UserId { get; set; }
        public DateTime? OccurredDateTime { get; set; }
        public string ActionDetails { get; set; }
    }
}

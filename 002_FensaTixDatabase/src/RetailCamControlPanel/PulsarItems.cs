/*
 * Tracks one work item by purpose and type, with completed and disabled flags, timestamps and
 * free-text extra information.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PulsarItems
    {
        public long RowId { get; set; }
        public int PurposeType { get; set; }
        public bool IsCompleted { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// TypeId only has meaning together with Type.
        /// </summary>
        public long TypeId { get; set; }
        public DateTime CreationDateTime { get; set; }
        /// <summary>
        /// Nullable, unlike CreationDateTime, so an item can exist with no update time.
        /// </summary>
        public DateTime? UpdatedDateTime { get; set; }
        public bool IsDisabled { get; set; }
        public string ExtraInformation { get; set; }
    }
}

/*
 * Flat row that names one recipient for a user group. RecipientId is text, and UserId, Granularity
 * and DataId are nullable, so any of them may be absent.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleActionOutputRecipientView
    {
        public long UserGroupId { get; set; }
        public int RecipientType { get; set; }
        public string RecipientId { get; set; }
        public long? UserId { get; set; }
        public int? Granularity { get; set; }
        public long? DataId { get; set; }
    }
}

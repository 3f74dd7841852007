/*
 * Configures a branch's notification gateway: type, group id, trigger type, threshold, output text
 * and an IsActive flag.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationGateways
    {
        public long Branchid { get; set; }
        public string NotificationType { get; set; }
        public string TelegramGroupId { get; set; }
        public string TriggerType { get; set; }
        public int Threshold { get; set; }
        public string MessageOutput { get; set; }
        public bool IsActive { get; set; }

        public virtual Ffbranches Branch { get; set; }
    }
}

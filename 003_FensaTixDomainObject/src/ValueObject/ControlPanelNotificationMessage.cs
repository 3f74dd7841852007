namespace FensaTix.ValueObject
{
    /// <summary>
    /// Type of ControlPanelNotification.Message. No member is read or set anywhere.
    /// </summary>
    public class ControlPanelNotificationMessage
    {
    }
}

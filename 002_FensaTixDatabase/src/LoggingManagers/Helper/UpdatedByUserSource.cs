namespace LoggingManagers.Helper
{
    /// <summary>
    /// Where the user who wrote an activity log entry acted from.
    /// </summary>
    public enum UpdatedByUserSource
    {
        WebForm = 0
    }
}

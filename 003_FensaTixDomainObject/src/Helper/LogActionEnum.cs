namespace FensaTix.DomainObject.Helper
{
    /// <summary>
    /// Log actions of this part, cast to LoggingManagers.Helper.Action when logged.
    /// </summary>
    public enum LogActionEnum
    {
        ComponentEndOfLifeAction = (int)LoggingManagers.Helper.Action.ComponentEndOfLife
    }
}

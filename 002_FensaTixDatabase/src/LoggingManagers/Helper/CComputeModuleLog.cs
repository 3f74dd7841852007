namespace LoggingManagers.Helper
{
    /// <summary>
    /// The actions a compute module logs.
    /// </summary>
    public static class CComputeModuleLog
    {
        public const Action ProductFlashed = Action.ProductFlashed;
    }
}

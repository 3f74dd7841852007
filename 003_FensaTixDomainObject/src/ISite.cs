namespace FensaTix.DomainObject
{
    /// <summary>
    /// What Site and CentralServer_VerificationSite have in common: the branch identity and an
    /// activity log entry point.
    /// </summary>
    public interface ISite
    {
        long Id { get; }
        string Name { get; }
        long CompanyId { get; }

        void LogActivity(LoggingManagers.Helper.Action action, string actionDetails, long? updatedByUserId = null);
    }
}

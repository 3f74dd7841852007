namespace FensaTix.DomainObject.Device.HealthCheck
{
    /// <summary>
    /// Element type of Device.HealthCheckList. No member is read through it.
    /// </summary>
    public interface IHealthCheck
    {
    }
}

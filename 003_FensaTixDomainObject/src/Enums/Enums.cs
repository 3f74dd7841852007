namespace FensaTix.Enums
{
    /// <summary>
    /// Enums whose numbers are stored in the RetailCamControlPanel tables.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// MetricThresholdConfigurations.Type: what TypeId names.
        /// </summary>
        public enum MetricConfigurationThresholdType
        {
            Area = 1
        }

        /// <summary>
        /// AllServerConfigurationUserGroups.Hierarchy of the administrator group.
        /// </summary>
        public enum UserGroupHierarchy
        {
            Admin = 1
        }
    }
}

/*
 * Ties a holiday configuration to a target whose kind is set by GranularityType and whose id is
 * GranularityId.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PublicHolidayLinks
    {
        public long Id { get; set; }
        public long PublicHolidayId { get; set; }
        public int GranularityType { get; set; }
        /// <summary>
        /// What this id names depends on GranularityType, so the two must be read together.
        /// </summary>
        public long GranularityId { get; set; }

        public virtual PublicHolidayConfigurations PublicHoliday { get; set; }
    }
}

/*
 * Links an optional report id to an optional frequency id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportFrequentTables
    {
        public long Id { get; set; }
        public long? ReportFrequencyId { get; set; }
        public long? ReportId { get; set; }
    }
}

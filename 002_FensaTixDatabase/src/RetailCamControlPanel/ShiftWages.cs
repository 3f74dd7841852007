/*
 * Wage for a shift at a given granularity and solution within a company, with a WageType code.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ShiftWages
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public int GranularityType { get; set; }
        public string GranularityId { get; set; }
        public int SolutionId { get; set; }
        public double Wage { get; set; }
        public int WageType { get; set; }
        /// <summary>
        /// Text, the same type as ShiftPreferences.ShiftId.
        /// </summary>
        public string ShiftId { get; set; }
    }
}

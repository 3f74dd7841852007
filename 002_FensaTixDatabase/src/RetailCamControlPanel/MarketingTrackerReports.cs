/*
 * Defines a company's tracker report: its name, date range, budget, comparison settings, comment
 * and initiative count, plus the sites it covers.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MarketingTrackerReports
    {
        public MarketingTrackerReports()
        {
            // Starts empty, so sites can be added to a new report without a null check.
            MarketingTrackerReportSiteLists = new HashSet<MarketingTrackerReportSiteLists>();
        }

        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double Budget { get; set; }
        public bool Compare { get; set; }
        public DateTime CreationDate { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Non-nullable, so a report with Compare off still carries a value here, which is 0 unless
        /// set.
        /// </summary>
        public long CompareTargetId { get; set; }
        public int Initiatives { get; set; }
        public bool IsDeleted { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<MarketingTrackerReportSiteLists> MarketingTrackerReportSiteLists { get; set; }
    }
}

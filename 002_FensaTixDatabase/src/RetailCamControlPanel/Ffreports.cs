/*
 * Catalogue entry for a report, with name, sort order, description, link, role access, an active
 * Status flag and a frequency, plus the email reports that refer to it.
 */
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffreports
    {
        /// <summary>
        /// FfemailReports starts empty, so Add works on a new report before anything is loaded.
        /// </summary>
        public Ffreports()
        {
            FfemailReports = new HashSet<FfemailReports>();
        }

        public long Id { get; set; }
        public string ReportName { get; set; }
        public int SortOrder { get; set; }
        public string Description { get; set; }
        public string Link { get; set; }
        public string RoleAccess { get; set; }
        public bool Status { get; set; }
        public string Frequency { get; set; }

        public virtual ICollection<FfemailReports> FfemailReports { get; set; }
    }
}

/*
 * Defines a company's workspace time window together with the branch workspace details that belong
 * to it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class WorkspacePeriods
    {
        /// <summary>
        /// Starts the details collection empty so callers can add to it at once.
        /// </summary>
        public WorkspacePeriods()
        {
            BranchWorkspaceDetails = new HashSet<BranchWorkspaceDetails>();
        }

        public long Id { get; set; }
        public DateTime WorkspaceStartDateTime { get; set; }
        public DateTime WorkspaceEndDateTime { get; set; }
        public long CompanyId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<BranchWorkspaceDetails> BranchWorkspaceDetails { get; set; }
    }
}

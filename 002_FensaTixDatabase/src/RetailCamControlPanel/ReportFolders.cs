/*
 * Describes a company's report folder, with its creator, privacy and share-to-all flags, a parent
 * folder id, soft-delete details and a string identifier. It holds the company it belongs to, the
 * reports inside it and its subscribers. Folders nest only through ParentFolderId, which is a
 * plain id and not a reference, so nothing here loads the parent or checks for cycles.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ReportFolders
    {
        /// <summary>
        /// Both collections start empty, so a new folder can take reports and subscribers without a
        /// null check.
        /// </summary>
        public ReportFolders()
        {
            CustomReports = new HashSet<CustomReports>();
            FolderSubscribers = new HashSet<FolderSubscribers>();
        }

        public long Id { get; set; }
        public string FolderName { get; set; }
        public long CompanyId { get; set; }
        public long CreatorUserId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public bool IsPrivate { get; set; }
        /// <summary>
        /// Not nullable, so a top-level folder still holds some numeric value here.
        /// </summary>
        public long ParentFolderId { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The delete time is nullable while DeleteUserId is not, so a folder that was never
        /// deleted still carries a user id value.
        /// </summary>
        public DateTime? ReportDeleteDateTime { get; set; }
        public long DeleteUserId { get; set; }
        public bool IsShareToAll { get; set; }
        public string ReportFolderGuid { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<CustomReports> CustomReports { get; set; }
        public virtual ICollection<FolderSubscribers> FolderSubscribers { get; set; }
    }
}

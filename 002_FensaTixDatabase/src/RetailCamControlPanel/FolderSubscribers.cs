/*
 * Join row that subscribes one user to one report folder, holding both foreign keys and their
 * navigations.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FolderSubscribers
    {
        public long Id { get; set; }
        public long ReportFolderId { get; set; }
        public long UserId { get; set; }

        public virtual ReportFolders ReportFolder { get; set; }
        public virtual Users User { get; set; }
    }
}

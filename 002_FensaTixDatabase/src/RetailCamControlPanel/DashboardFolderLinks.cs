/*
 * Join record placing a dashboard instance in a folder by their ids.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DashboardFolderLinks {
        public long Id {get;set;}
        public long FolderId {get;set;}
        public long DashboardInstanceId {get;set;}
    }
}

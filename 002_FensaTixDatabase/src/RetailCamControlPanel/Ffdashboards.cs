/*
 * A user's named dashboard with creation and update times and a SortOrder. FfdashboardDetails rows
 * carry a DashboardId, but no navigation property links the two classes.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffdashboards
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public DateTime DateTimeCreated { get; set; }
        public DateTime DateTimeLastUpdated { get; set; }
        public int SortOrder { get; set; }
        public string DashboardName { get; set; }
    }
}

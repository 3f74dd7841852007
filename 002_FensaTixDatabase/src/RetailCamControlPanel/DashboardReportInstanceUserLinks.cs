/*
 * Join record, keyed by a Guid, linking a dashboard instance id to a user id.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DashboardReportInstanceUserLinks {
        public Guid Id {get;set;}
        public long DashboardInstanceId {get;set;}
        public long UserId {get;set;}
    }
}

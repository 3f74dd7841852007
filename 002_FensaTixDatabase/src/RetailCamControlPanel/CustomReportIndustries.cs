/*
 * Link record between a custom report id and an industry id, with an update time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CustomReportIndustries {
        public long Id {get;set;}
        public long CustomReportId {get;set;}
        public long IndustryId {get;set;}
        public DateTime UpdatedDateTime {get;set;}
    }
}

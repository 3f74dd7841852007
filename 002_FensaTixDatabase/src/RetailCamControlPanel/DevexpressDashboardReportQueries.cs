/*
 * Stored query for a dashboard data source: source and query names, query text, connection string
 * name, processing mode, a publish flag and a creation time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DevexpressDashboardReportQueries {
        public long Id {get;set;}
        public string DatasourceName {get;set;}
        public string QueryName {get;set;}
        public string QueryData {get;set;}
        public DateTime CreatedDateTime {get;set;}
        public string DataConnectionStringName {get;set;}
        public bool Publish {get;set;}
        public string DataProcessingMode {get;set;}
    }
}

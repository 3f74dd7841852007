/*
 * Slimmer dashboard record with caption, company, GUID, storage and server fields and a publish
 * flag. Its Template is a nullable bool, unlike the plain bool in DashboardTemplates.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DashboardReportStorages {
        public long Id {get;set;}
        public string Caption {get;set;}
        public long CompanyId {get;set;}
        public string DashboardGuid {get;set;}
        public bool? Template {get;set;}
        public string StorageType {get;set;}
        public string ServerGuid {get;set;}
        public bool IsPublish {get;set;}
    }
}

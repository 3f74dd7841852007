/*
 * Dashboard template record with the same fields as DashboardInstances minus TemplateId.
 * Dashboard, Parameters and Configurations are plain strings, ReportType is a long, and Template
 * and IsPublish are bools.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DashboardTemplates {
        public long Id {get;set;}
        public string Dashboard {get;set;}
        public string Caption {get;set;}
        public long CompanyId {get;set;}
        public string DashboardGuid {get;set;}
        public bool Template {get;set;}
        public string StorageType {get;set;}
        public string ServerGuid {get;set;}
        public string Version {get;set;}
        public bool IsPublish {get;set;}
        public long ReportType {get;set;}
        public bool IsEdited {get;set;}
        public string Parameters {get;set;}
        public string Configurations {get;set;}
    }
}

/*
 * Configuration key for a serial holding both previous and current value text. Here LatestStatus
 * is a bool, while DeviceConfigurationJobs stores it as an int.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DeviceConfigurations {
        public Guid Id {get;set;}
        public string Serial {get;set;}
        public bool LatestStatus {get;set;}
        public string ConfigKey {get;set;}
        public string PreviousConfigValue {get;set;}
        public string CurrentConfigValue {get;set;}
        public DateTime LastUpdatedDateTime {get;set;}
    }
}

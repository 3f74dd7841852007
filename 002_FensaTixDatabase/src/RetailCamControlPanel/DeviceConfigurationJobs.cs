/*
 * One configuration key and value for a serial, stored as text, with an int LatestStatus and a
 * last update time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DeviceConfigurationJobs {
        public Guid Id {get;set;}
        public string Serial {get;set;}
        public string ConfigKey {get;set;}
        public string ConfigValue {get;set;}
        public int LatestStatus {get;set;}
        public DateTime LastUpdatedDateTime {get;set;}
    }
}

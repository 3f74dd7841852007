/*
 * Data record giving a counter serial an int UsageType, with create and update times, a ServerGuid
 * and a soft-delete flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterUsageConfigurations {
        public long Id {get;set;}
        public string CounterSerial {get;set;}
        public int UsageType {get;set;}
        public bool IsDeleted {get;set;}
        public DateTime CreatedDateTime {get;set;}
        public DateTime UpdatedDateTime {get;set;}
        public string ServerGuid {get;set;}
    }
}

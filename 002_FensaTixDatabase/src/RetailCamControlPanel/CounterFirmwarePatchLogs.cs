/*
 * Data record of a firmware or patch version change for a Serial, with three separate DateTime
 * stamps: counter time, counter local time and update time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterFirmwarePatchLogs {
        public long Id {get;set;}
        public string Serial {get;set;}
        public string UpdatedFirmwareVersionOrPatchVersion {get;set;}
        public DateTime CounterDateTime {get;set;}
        public DateTime CounterLocalDateTime {get;set;}
        public DateTime UpdatedDateTime {get;set;}
    }
}

/*
 * Data record of one uploaded parameter archive for a counter serial, keyed by a Guid RowId,
 * holding the files path, remark, service version and location text.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterParamArchives {
        public Guid RowId {get;set;}
        public DateTime UploadedDateTime {get;set;}
        public string CounterSerial {get;set;}
        public string VerificationFilesPath {get;set;}
        public string VerificationRemark {get;set;}
        public string CounterServiceVersion {get;set;}
        public string GeoLocation {get;set;}
    }
}

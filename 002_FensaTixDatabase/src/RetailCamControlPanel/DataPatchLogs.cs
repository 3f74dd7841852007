/*
 * Log record of one data patch: start, end and modified dates, selection, level, period and
 * metrics as text, a user name and company code, a single long PatchLevelIds and a bool status.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DataPatchLogs {
        public long Id {get;set;}
        public DateTime StartDate {get;set;}
        public DateTime EndDate {get;set;}
        public DateTime ModifiedDate {get;set;}
        public string PatchSelection {get;set;}
        public string PatchLevel {get;set;}
        public string PatchPeriod {get;set;}
        public string Metrics {get;set;}
        public string Username {get;set;}
        public string CompanyCode {get;set;}
        public long PatchLevelIds {get;set;}
        public bool PatchStatus {get;set;}
    }
}

/*
 * Record of a value to sync, with type, reference key, source, server GUID and an IsSync flag.
 * UpdatedDateTime is nullable while EntryDateTime is not.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DataSyncs {
        public long Id {get;set;}
        public string DataType {get;set;}
        public string Value {get;set;}
        public DateTime EntryDateTime {get;set;}
        public string ServerGuid {get;set;}
        public bool IsSync {get;set;}
        public string ReferenceKey {get;set;}
        public string ActionFrom {get;set;}
        public DateTime? UpdatedDateTime {get;set;}
    }
}

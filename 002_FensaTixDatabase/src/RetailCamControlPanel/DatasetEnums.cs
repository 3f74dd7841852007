/*
 * Lookup entry grouping a code and a name under a Type string.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DatasetEnums {
        public long Id {get;set;}
        public string Type {get;set;}
        public string Code {get;set;}
        public string Name {get;set;}
    }
}

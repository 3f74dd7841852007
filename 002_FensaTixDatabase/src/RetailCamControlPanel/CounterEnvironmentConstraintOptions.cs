/*
 * Data record pairing a long Id with a text constraint value, an update time and a soft-delete
 * flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterEnvironmentConstraintOptions {
        public long Id {get;set;}
        public string ConstraintStringValue {get;set;}
        public DateTime UpdatedDateTime {get;set;}
        public bool IsDeleted {get;set;}
    }
}

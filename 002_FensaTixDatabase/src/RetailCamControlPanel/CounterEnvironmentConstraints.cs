/*
 * Data record linking a Serial string to a long constraint value, keyed by a Guid, with an update
 * time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterEnvironmentConstraints {
        public Guid Id {get;set;}
        public string Serial {get;set;}
        public long ConstraintValue {get;set;}
        public DateTime UpdatedDateTime {get;set;}
    }
}

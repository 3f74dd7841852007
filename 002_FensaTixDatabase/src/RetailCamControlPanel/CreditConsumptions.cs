/*
 * Records one use of the credit CreditId by an entity, given as an int type plus a string id, at a
 * UTC time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CreditConsumptions {
        public long Id {get;set;}
        public long CreditId {get;set;}
        public int EntityType {get;set;}
        public string EntityTypeId {get;set;}
        public DateTime UtcDateTime {get;set;}
    }
}

/*
 * Credit record with an int Type, an entity given as an int type plus a string id, and a UTC
 * creation time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class Credits {
        public long Id {get;set;}
        public int Type {get;set;}
        public int EntityType {get;set;}
        public string EntityTypeId {get;set;}
        public DateTime CreatedUtcDateTime {get;set;}
    }
}

/*
 * Data record of one liveview port assignment for a Serial: mode text, a long port, server
 * address, an int Status and a start time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterLiveviewPorts {
        public long Id {get;set;}
        public string Mode {get;set;}
        public long Port {get;set;}
        public string ServerAddress {get;set;}
        public int Status {get;set;}
        public DateTime StartedDateTime {get;set;}
        public string Serial {get;set;}
    }
}

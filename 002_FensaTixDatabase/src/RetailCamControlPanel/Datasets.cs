/*
 * Dataset definition with code, name, version text, creation time and a soft-delete flag.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class Datasets {
        public long Id {get;set;}
        public string Code {get;set;}
        public string Name {get;set;}
        public DateTime CreatedDateTime {get;set;}
        public bool IsDeleted {get;set;}
        public string Version {get;set;}
    }
}

/*
 * Lookup of data setting types by name and target object type. The constructor starts
 * FfdataSettings as an empty HashSet, so related settings can be added at once.
 */
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DataSettingTypes {
        public DataSettingTypes() {
            FfdataSettings = new HashSet<FfdataSettings>();
        }

        public long Id {get;set;}
        public string Name {get;set;}
        public string ToObjectType {get;set;}

        public virtual ICollection<FfdataSettings> FfdataSettings {get;set;}
    }
}

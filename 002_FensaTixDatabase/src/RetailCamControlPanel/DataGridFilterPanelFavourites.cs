/*
 * Saved filter for the data grid picked by the int DataGridEnum, tied to a UserId. It holds name,
 * value and column-ordering text plus flags for default, sharing, system-created and deleted.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DataGridFilterPanelFavourites {
        public long Id {get;set;}
        public long UserId {get;set;}
        public int DataGridEnum {get;set;}
        public bool IsDefault {get;set;}
        public string Name {get;set;}
        public string Value {get;set;}
        public bool IsDeleted {get;set;}
        public bool ShareWithAllUser {get;set;}
        public DateTime CreatedDateTime {get;set;}
        public bool IsSystemCreated {get;set;}
        public int UserType {get;set;}
        public string ColumnOrdering {get;set;}
    }
}

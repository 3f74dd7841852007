/*
 * Join record granting a branch access to a custom report, both by id and through virtual
 * navigation properties.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class CustomReportAccesses {
        public long RowId {get;set;}
        public long CustomReportId {get;set;}
        public long BranchId {get;set;}

        public virtual Ffbranches Branch {get;set;}
        public virtual CustomReports CustomReport {get;set;}
    }
}

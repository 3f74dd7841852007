/*
 * Row shape joining a serial to company and branch ids, where the area, RoiId, in-line flag and
 * line number are nullable and may be absent.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class CounterUsageMultiLineView {
        public string Serial {get;set;}
        public long CompanyId {get;set;}
        public long BranchId {get;set;}
        public long? AreaId {get;set;}
        public int? RoiId {get;set;}
        public bool? IsInLine {get;set;}
        public int? LineNumber {get;set;}
    }
}

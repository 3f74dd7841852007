/*
 * Plain data holder for one metric row, with the same properties as SiteArea1dModifiedData; the
 * IsOperating, IsSpecialOp and IsWeekDay flags are nullable integers, and dates and times are
 * strings.
 */
namespace Database.Doris
{
    public class SiteArea1dOriginalData 
    {
        public string JobId { get; set; }
        public long? AreaId { get; set; }
        public long? BranchId { get; set; }
        public long? CompanyId { get; set; }
        public string Serial { get; set; }
        public string Time { get; set; }
        public int? IsOperating { get; set; }
        public int? IsSpecialOp { get; set; }
        public int? IsWeekDay { get; set; }
        public string OperateDate { get; set; }
        public string MetricCode { get; set; }
        public long? Value { get; set; }
    }
}

/*
 * Row layout for the table site_area_1h_original_data, with fields identical to the modified
 * table. Each row carries a JobId, area, branch and company ids, a Serial, string Time and
 * OperateDate, nullable Int32 flags, and one MetricCode with its Value.
 */
using System;
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using FensaTix.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace Database.Doris
{
    #region table site_area_1h_original_data
    public class SiteArea1hOriginalData
    {
        public string JobId { get; set; }
        public Int64? AreaId { get; set; }
        public Int64? BranchId { get; set; }
        public Int64? CompanyId { get; set; }
        public string Serial { get; set; }
        public string Time { get; set; }
        public Int32? IsOperating { get; set; }
        public Int32? IsSpecialOp { get; set; }
        public Int32? IsWeekDay { get; set; }
        public string OperateDate { get; set; }
        public string MetricCode { get; set; }
        public Int64? Value { get; set; }
    }
    #endregion end table site_area_1h_original_data
}

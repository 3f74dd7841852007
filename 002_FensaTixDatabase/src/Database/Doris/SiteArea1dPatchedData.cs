/*
 * Row layout for the table site_area_1d_patched_data: one metric value per row. A row holds area,
 * branch and company ids, a Serial, and Time and OperateDate kept as strings. It also holds the
 * operating flags as nullable Int32 and a MetricCode with its Int64 Value.
 */
using System;
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using FensaTix.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace Database.Doris
{
    #region table site_area_1d_patched_data
    public class SiteArea1dPatchedData
    {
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
    #endregion end table site_area_1d_patched_data
}

/*
 * Row layout for the table site_area_1h_auto_counting_data. Unlike the patched, modified and
 * original tables, which hold one MetricCode and Value per row, this table is wide. Each metric
 * code has its own nullable Int64 column, so one row carries every count for an area and time.
 * Time and OperateDate are typed as DateTime? and the operating flags as bool?, whereas the other
 * tables use strings and Int32?.
 */
using System;
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using FensaTix.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace Database.Doris
{
    #region table site_area_1h_auto_counting_data
    public class SiteArea1hAutoCountingData
    {
        public DateTime? Time { get; set; }
        public Int64? AreaId { get; set; }
        /// <summary>
        /// A null in any metric column means no value for that row, which is distinct from zero.
        /// </summary>
        public Int64? FC01 { get; set; }
        public Int64? FC02 { get; set; }
        public Int64? BranchId { get; set; }
        public Int64? CompanyId { get; set; }
        public string Serial { get; set; }
        public bool? IsOperating { get; set; }
        public bool? IsSpecialOp { get; set; }
        public bool? IsWeekDay { get; set; }
        public DateTime? OperateDate { get; set; }
        public Int64? FC01_1 { get; set; }
        public Int64? FC01_100001 { get; set; }
        public Int64? FC01_11 { get; set; }
        public Int64? FC01_12 { get; set; }
        public Int64? FC01_200001 { get; set; }
        public Int64? FC01_21 { get; set; }
        public Int64? FC02_1 { get; set; }
        public Int64? FC02_100001 { get; set; }
        public Int64? FC02_11 { get; set; }
        public Int64? FC02_12 { get; set; }
        public Int64? FC02_200001 { get; set; }
        public Int64? FC02_21 { get; set; }
        public Int64? FC05 { get; set; }
        public Int64? FC05_11 { get; set; }
        public Int64? PFC21 { get; set; }
        public Int64? PFC22 { get; set; }
        public Int64? SO01 { get; set; }
        public Int64? SO01_1 { get; set; }
        public Int64? SO01_11 { get; set; }
        public Int64? SO01_12 { get; set; }
        public Int64? SO01_21 { get; set; }
        public Int64? SO05_1 { get; set; }
        public Int64? SO05_11 { get; set; }
        public Int64? SO05_12 { get; set; }
        public Int64? SO05_21 { get; set; }
    }

    #endregion end table site_area_1h_auto_counting_data
}

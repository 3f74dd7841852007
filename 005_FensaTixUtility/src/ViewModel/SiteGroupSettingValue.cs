/*
 * Site group settings: string-valued week start, date format, financial week start and currency,
 * plus day entries marking weekdays.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace FensaTix.Utility.ViewModel
{
    public class SiteGroupSettingValue
    {
        public string FirstDayOfWeek { get; set; }
        public List<SiteGroupWorkWeekConfiguration> WorkWeekConfiguration { get; set; }
        public string DateFormat { get; set; }
        public string StartOfFinancialWeek { get; set; }
        public string Currency { get; set; }
    }

    public class SiteGroupWorkWeekConfiguration 
    {
        /// <summary>
        /// A plain int, not System.DayOfWeek.
        /// </summary>
        public int DayOfWeek { get; set; }
        public bool IsWeekday { get; set; }
    }
}

/*
 * One settings record per company, keyed by CompanyId with no Id of its own and held by Companies
 * as a single reference: export and import FTP details, which export sections are on, dwell-time
 * limits, date and week formats, SMTP mail settings, device, Wi-Fi and directory-login options,
 * and a report footer. It only stores values; nothing here validates them or keeps related fields
 * in step.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanySettings
    {
        public long CompanyId { get; set; }
        public string Ftpserver { get; set; }
        public string Ftpdirectory { get; set; }
        public string Ftpusername { get; set; }
        public string Ftppassword { get; set; }
        public bool ExportVisitor { get; set; }
        public bool ExportOutsideTraffic { get; set; }
        public bool ExportTurnInRate { get; set; }
        public bool ExportReturningCustomer { get; set; }
        public bool ExportCrossShopping { get; set; }
        /// <summary>
        /// Nothing here checks that DwellTimeCategoriesMin is not above DwellTimeCategoriesMax.
        /// </summary>
        public int DwellTimeCategoriesMin { get; set; }
        public int DwellTimeCategoriesMax { get; set; }
        public bool ExportDwellTime { get; set; }
        public bool SectionSalesConversion { get; set; }
        public bool SectionStaffPlanning { get; set; }
        public bool SectionZoneAnalytic { get; set; }
        public string FirstDayOfWeek { get; set; }
        public string DateFormat { get; set; }
        public string FinancialWeekDate { get; set; }
        public bool ExportVisitorOut { get; set; }
        public string WeeklyorDaily { get; set; }
        /// <summary>
        /// The Import FTP fields are a second set, separate from the export ones above; changing
        /// one set leaves the other as it was.
        /// </summary>
        public string ImportFtpserver { get; set; }
        public string ImportFtpdirectory { get; set; }
        public string ImportFtpusername { get; set; }
        public string ImportFtppassword { get; set; }
        public string ImportWeeklyorDaily { get; set; }
        public bool Autoscheduler { get; set; }
        public string Smtpserver { get; set; }
        public int Smtpport { get; set; }
        public bool SmtprequiredAuthentication { get; set; }
        public string Smtpusername { get; set; }
        public string Smtppassword { get; set; }
        public string Smtpfrom { get; set; }
        /// <summary>
        /// Smtpuse is a bool but SmtpuseSsl is an int, so SSL is not a plain on/off flag here.
        /// </summary>
        public bool Smtpuse { get; set; }
        public int SmtpuseSsl { get; set; }
        public string FootfallFtpusername { get; set; }
        public string FootfallFtppassword { get; set; }
        public string SqlaccountUsername { get; set; }
        public string SqlaccountPassword { get; set; }
        public bool ImportautoScheduler { get; set; }
        public int CameraUpdate { get; set; }
        public int AccType { get; set; }
        public bool IsRemoteAccess { get; set; }
        public int HcHourThreshold { get; set; }
        public bool OptOutUpdate { get; set; }
        public bool BetaRelease { get; set; }
        public string Currency { get; set; }
        public int WifiRadius { get; set; }
        public int Wifithreshold { get; set; }
        public int Shopperthreshold { get; set; }
        /// <summary>
        /// An int here but a bool on Companies.
        /// </summary>
        public int OccupancyControl { get; set; }
        public bool IsOutsideOhupgradeFirmware { get; set; }
        public string WiFiSsidPassword { get; set; }
        public string DeviceControlPanelPassword { get; set; }
        public bool ApplyDefaultPasswordsToAllDevice { get; set; }
        public bool HideDeviceSsid { get; set; }
        /// <summary>
        /// Setoken is a byte array, so the getter hands out the stored array itself; changing its
        /// bytes changes this entity's value.
        /// </summary>
        public byte[] Setoken { get; set; }
        public bool IsUsingAd { get; set; }
        public string Adid { get; set; }
        public string AdbindCredential { get; set; }
        public int WifiScalingFactor { get; set; }
        /// <summary>
        /// Both of these are nullable bools, so each has three states: true, false and unset.
        /// </summary>
        public bool? DisabledWifiCounting { get; set; }
        public bool? DisabledWifiModule { get; set; }
        public bool ViewV9layout { get; set; }
        public string ReportFooter { get; set; }

        public virtual Companies Company { get; set; }
    }
}

/*
 * Records one health report from a mini computer, with the same readings as JetsonHealthChecks
 * plus a Server field and without DriveThruStart. Most values are strings, so numbers need parsing
 * before use.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MiniComputerHealthChecks
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Serial { get; set; }
        public string CompanyCode { get; set; }
        public string CompanySerial { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string Softether { get; set; }
        public string SoftetherIp { get; set; }
        public string ExternalIp { get; set; }
        public string ExternalPort { get; set; }
        public string InternalIp { get; set; }
        public string Gateway { get; set; }
        public bool Dhcp { get; set; }
        public string Temp { get; set; }
        public bool Wifi { get; set; }
        public string Memory { get; set; }
        public string Storage { get; set; }
        public string Version { get; set; }
        public string PatchVersion { get; set; }
        /// <summary>
        /// In this class, DateTime in an expression means this string property, so write
        /// System.DateTime for the type.
        /// </summary>
        public string DateTime { get; set; }
        public long Timestamp { get; set; }
        public string LastBoot { get; set; }
        public string Message { get; set; }
        public string Server { get; set; }
    }
}

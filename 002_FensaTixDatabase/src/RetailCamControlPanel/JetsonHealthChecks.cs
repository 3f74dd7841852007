/*
 * Records one health report from a device, covering identity, branch, network addresses,
 * temperature, memory, storage, versions and tunnel fields. Most readings are kept as strings, so
 * any numeric comparison needs parsing first.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class JetsonHealthChecks
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Serial { get; set; }
        public string CompanyCode { get; set; }
        public string CompanySerial { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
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
        public long Timestamp { get; set; }
        public string LastBoot { get; set; }
        public string Message { get; set; }
        public string Softether { get; set; }
        public string SoftetherIp { get; set; }
        /// <summary>
        /// Inside this class, an expression such as DateTime.Now binds to this string property, so
        /// the System type has to be written as System.DateTime.
        /// </summary>
        public string DateTime { get; set; }
        public bool DriveThruStart { get; set; }
    }
}

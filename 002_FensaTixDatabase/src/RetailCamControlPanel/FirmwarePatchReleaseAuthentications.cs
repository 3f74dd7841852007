/*
 * Authentication record for a firmware patch release, holding its release type and stage, a Value,
 * a creation time and a beta counter serial.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FirmwarePatchReleaseAuthentications
    {
        public long Id { get; set; }
        public string FirmwarePatchVersion { get; set; }
        /// <summary>
        /// BetaRelease
        /// OfficialRelease
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// "InProgress","OnAddAuthentication","Completed","KilledProcess"
        /// </summary>
        public string Stage { get; set; }
        /// <summary>
        /// Type and Stage are strings rather than enums, so nothing here rejects values outside the
        /// ones listed above.
        /// </summary>
        public string Value { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string BetaCounterSerial { get; set; }
    }
}

/*
 * Stage tracking for one firmware build, linked to FfcameraVersions through FirmwareId, with an
 * API call limit and count, creation details and a JSON generation flag.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FirmwareStages
    {
        public long Id { get; set; }
        public long FirmwareId { get; set; }
        public string FirmwareName { get; set; }
        public string Stage { get; set; }
        /// <summary>
        /// MaxApicall and CurrentApicalled are separate ints, and nothing in this class stops the
        /// current count from passing the maximum.
        /// </summary>
        public int MaxApicall { get; set; }
        public int CurrentApicalled { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string CreatedBy { get; set; }
        public bool IsJsonfileGenerate { get; set; }

        public virtual FfcameraVersions Firmware { get; set; }
    }
}

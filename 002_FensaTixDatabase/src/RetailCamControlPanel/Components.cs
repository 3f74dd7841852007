/*
 * Record of one hardware component: type, variant, board and firmware versions, chipset and batch,
 * measured values, status, unique id and timestamps.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Components
    {
        public long Id { get; set; }
        public string Type { get; set; }
        public string Variant { get; set; }
        public string BoardVersion { get; set; }
        public string ChipsetCode { get; set; }
        public string BatchId { get; set; }
        public string AValue { get; set; }
        public string BValue { get; set; }
        public int XValue { get; set; }
        public int YValue { get; set; }
        /// <summary>
        /// NoLoad, Loaded and MilliVolt are floats, XValue and YValue are ints, and AValue, BValue
        /// and RssiValue are strings, so numeric use of the strings needs parsing.
        /// </summary>
        public float NoLoad { get; set; }
        public float Loaded { get; set; }
        public float MilliVolt { get; set; }
        public string Status { get; set; }
        public string UniqueId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string FirmwareVersion { get; set; }
        public string RssiValue { get; set; }
    }
}

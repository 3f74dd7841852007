/*
 * One tag reading from a camera serial, holding the signal in dBm, the tag voltage, a TofData
 * value and several timestamps.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SmartbinDatas
    {
        public long Id { get; set; }
        public string CameraSerial { get; set; }
        public string TagId { get; set; }
        public float Dbm { get; set; }
        public float TagVoltage { get; set; }
        public DateTime TagDateTime { get; set; }
        public float TofData { get; set; }
        /// <summary>
        /// Local and UTC counter times are separate fields, and nothing here keeps them consistent.
        /// </summary>
        public DateTime CounterDateTime { get; set; }
        public DateTime CounterDateTimeUtc { get; set; }
        public DateTime UploadedDateTime { get; set; }
    }
}

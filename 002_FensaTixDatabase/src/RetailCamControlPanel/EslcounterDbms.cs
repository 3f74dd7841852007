/*
 * Stores a Dbm reading and a failure count for a pairing of a tag serial and a counter serial.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslcounterDbms
    {
        /// <summary>
        /// [Key] marks Id as the primary key for tools that read data annotations.
        /// </summary>
        [Key]
        public System.Guid Id { get; set; }
        public string EslTagSerial { get; set; }
        public string EslTag { get; set; }
        public string CounterSerial { get; set; }
        public string Ffcamera { get; set; }
        public int Dbm { get; set; }
        public int FailCount { get; set; }
    }
}

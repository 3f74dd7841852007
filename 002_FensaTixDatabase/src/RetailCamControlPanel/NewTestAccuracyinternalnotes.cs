/*
 * Holds an internal note for a serial and company serial, plus sync metadata: a source id, an
 * optional emitted time, a normalized time and a hash id. Recordcreatedate is a string, so nothing
 * parses it here.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NewTestAccuracyinternalnotes
    {
        public string Serial { get; set; }
        public string Internalnote { get; set; }
        public string Companyserial { get; set; }
        public string Recordcreatedate { get; set; }
        public string AirbyteAbId { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
        public DateTime AirbyteNormalizedAt { get; set; }
        public string AirbyteNewTestAccYinternalnotesHashid { get; set; }
    }
}

/*
 * Holds a string id, a string payload and an optional DateTimeOffset emission time, with no
 * behavior.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AirbyteRaw11110111011testCsv
    {
        public string AirbyteAbId { get; set; }
        public string AirbyteData { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
    }
}

/*
 * Holds a string id, a string payload and a nullable DateTimeOffset emission time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AirbyteRawTestCsv
    {
        public string AirbyteAbId { get; set; }
        public string AirbyteData { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
    }
}

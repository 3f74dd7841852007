/*
 * Holds a string id, a string payload and a nullable DateTimeOffset, with no logic of its own.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AirbyteRawNewTestAccuracyInternalNotes
    {
        public string AirbyteAbId { get; set; }
        public string AirbyteData { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
    }
}

/*
 * Holds a string id, a string payload and a nullable DateTimeOffset, matching the other raw-data
 * classes.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class AirbyteRawNewTestVerificationAssignationWorkspace
    {
        public string AirbyteAbId { get; set; }
        public string AirbyteData { get; set; }
        public DateTimeOffset? AirbyteEmittedAt { get; set; }
    }
}

/*
 * Records one gateway send for a branch and camera: threshold, message, time, duration, trigger
 * details and status. Duration is a string, so the type fixes neither its unit nor its format.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class NotificationGatewayHistories
    {
        public long Branchid { get; set; }
        public long Cameraid { get; set; }
        public int Threshold { get; set; }
        public string Message { get; set; }
        public DateTime DateTime { get; set; }
        public long Id { get; set; }
        public string Duration { get; set; }
        public string TriggerType { get; set; }
        public string TriggerTypeDetails { get; set; }
        public string Status { get; set; }
    }
}

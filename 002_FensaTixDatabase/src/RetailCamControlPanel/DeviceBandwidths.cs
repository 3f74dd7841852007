/*
 * Bandwidth measurement for a serial over a start-to-end window, with download and upload speeds
 * stored as doubles.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DeviceBandwidths {
        public Guid Id {get;set;}
        public string Serial {get;set;}
        public double DownloadSpeed {get;set;}
        public double UploadSpeed {get;set;}
        public DateTime StartDateTime {get;set;}
        public DateTime EndDateTime {get;set;}
    }
}

/*
 * Holds one aggregated row per device and company: a creation time plus a long counter for each
 * tracked interaction, such as clicks, photos, shares, searches, uploads and sharing to each
 * network.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MagicMirrorAggregatedDatas
    {
        /// <summary>
        /// An int key, so its value cannot exceed 2,147,483,647.
        /// </summary>
        public int Id { get; set; }
        public Guid DeviceId { get; set; }
        public long CompanyId { get; set; }
        public DateTime CreatedDataTime { get; set; }
        public long ButtonClicked { get; set; }
        public long TakePhoto { get; set; }
        public long PreviewPhoto { get; set; }
        public long Share { get; set; }
        public long Submit { get; set; }
        public long LinkClicked { get; set; }
        public long CategoryClicked { get; set; }
        public long ItemClicked { get; set; }
        public long Search { get; set; }
        public long ShowLayout { get; set; }
        public long NavigateApp { get; set; }
        public long ActionLog { get; set; }
        public long EmailSend { get; set; }
        /// <summary>
        /// EventStartTime and EventEndTime are plain longs placed among the counters, and this
        /// class gives no unit for them.
        /// </summary>
        public long EventStartTime { get; set; }
        public long EventEndTime { get; set; }
        public long MediaUpload { get; set; }
        public long FacebookSharing { get; set; }
        public long TwitterSharing { get; set; }
        public long InstagramSharing { get; set; }
        public long DownloadSharing { get; set; }
        public long ViewingAnalytics { get; set; }
    }
}

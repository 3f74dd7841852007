/*
 * Scheduled recording for one camera, holding its start time, duration, session key, progress and
 * status. It also carries system and manual in and out counts with their accuracies, verifier
 * details and retrieval state. It is the parent of API actions, log remarks, schedule data and
 * video schedules, and of the join rows that tie it to verification study reports.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfvideoSchedules
    {
        /// <summary>
        /// All five collections are created empty, so children can be attached to a new schedule
        /// before saving.
        /// </summary>
        public FfvideoSchedules()
        {
            ApiActions = new HashSet<ApiActions>();
            FfverificationStudyReportVideos = new HashSet<FfverificationStudyReportVideos>();
            FfvideoScheduleLogRemarks = new HashSet<FfvideoScheduleLogRemarks>();
            VideoScheduleDatas = new HashSet<VideoScheduleDatas>();
            VideoSchedules = new HashSet<VideoSchedules>();
        }

        public long Id { get; set; }
        public long FfcameraId { get; set; }
        public DateTime ScheduleDateTime { get; set; }
        public int Duration { get; set; }
        public Guid SessionKey { get; set; }
        public long Timestamp { get; set; }
        public int Progress { get; set; }
        public int Status { get; set; }
        public long VerificationStudyTimestamp { get; set; }
        /// <summary>
        /// The counts and accuracies are nullable, so an absent value stays distinct from a real
        /// zero.
        /// </summary>
        public int? SystemCountIn { get; set; }
        public int? SystemCountOut { get; set; }
        public int? ManualCountIn { get; set; }
        public int? ManualCountOut { get; set; }
        public decimal? AccuracyIn { get; set; }
        public decimal? AccuracyOut { get; set; }
        public string VerifyBy { get; set; }
        public string CompanyCode { get; set; }
        public string OverallComment { get; set; }
        public string FileName { get; set; }
        public int Sbstatus { get; set; }
        /// <summary>
        /// 1 = Video
        /// 2 = Livecounting
        /// 3 = HIK
        /// </summary>
        public int RecordingType { get; set; }
        public DateTime RowCreatedDateTime { get; set; }
        /// <summary>
        /// The retrieval status is an int code, paired with the retrieval DateTime on the next
        /// line.
        /// </summary>
        public int VideoScheduleRetrivalStatus { get; set; }
        public DateTime VideoScheduleRetrievalDateTime { get; set; }
        /// <summary>
        /// DifferenceIn and DifferenceOut are stored ints, and nothing in this class keeps them in
        /// step with the system and manual counts.
        /// </summary>
        public int DifferenceIn { get; set; }
        public int DifferenceOut { get; set; }
        public int FirmwareBuildNumber { get; set; }
        public bool Annotated { get; set; }
        public string PatchVersion { get; set; }
        public int HumanSampleCount { get; set; }

        public virtual Ffcameras Ffcamera { get; set; }
        public virtual ICollection<ApiActions> ApiActions { get; set; }
        public virtual ICollection<FfverificationStudyReportVideos> FfverificationStudyReportVideos { get; set; }
        public virtual ICollection<FfvideoScheduleLogRemarks> FfvideoScheduleLogRemarks { get; set; }
        public virtual ICollection<VideoScheduleDatas> VideoScheduleDatas { get; set; }
        public virtual ICollection<VideoSchedules> VideoSchedules { get; set; }
    }
}

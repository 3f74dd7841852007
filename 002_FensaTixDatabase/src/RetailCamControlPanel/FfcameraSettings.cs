/*
 * Holds one camera's full configuration as a flat set of auto-properties. These cover counting
 * lines and margins, a region of interest, detection tuning values, time and network flags,
 * recording switches and a run of start or toggle switches. The class has no constructor,
 * initializers or logic. A new instance therefore starts with every bool false, every number zero,
 * every string null, SettingAdjustedTime at default(DateTime) and Camera null. Many tuning values
 * are strings, so parsing and range checks fall to the code that reads or writes them.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// A mutable data holder with no validation: any mix of values can be assigned and kept,
    /// including negative line positions or an empty region.
    /// </summary>
    public class FfcameraSettings
    {
        /// <summary>
        /// Nothing here ties this id to the Camera reference, so code that sets one should keep the
        /// other consistent.
        /// </summary>
        public long CameraId { get; set; }
        public bool InvertIn { get; set; }
        /// <summary>
        /// LineIn and LineOut are ints, as are the ignore margins and line Y values below, so they
        /// cannot hold fractional positions the way the double region of interest can.
        /// </summary>
        public int LineIn { get; set; }
        public int LineOut { get; set; }
        public int IgnoreLeft { get; set; }
        public int IgnoreRight { get; set; }
        public int Sensitivity { get; set; }
        public int Radius { get; set; }
        public int MinSize { get; set; }
        public bool Watershed { get; set; }
        public bool ConvexHull { get; set; }
        /// <summary>
        /// Morph and SecondMorph are free strings, and an unset value stays null rather than empty.
        /// </summary>
        public string Morph { get; set; }
        public string SecondMorph { get; set; }
        public bool Recording { get; set; }
        /// <summary>
        /// The region of interest is four doubles. The class does not check that width or height is
        /// positive or that the box stays inside any frame, and an unset region reads as all zeros.
        /// </summary>
        public double RoiX { get; set; }
        public double RoiY { get; set; }
        public double RoiW { get; set; }
        public double RoiH { get; set; }
        public bool Enable { get; set; }
        public bool AutoUpdate { get; set; }
        public int TopLine1Y { get; set; }
        public int BottomLine1Y { get; set; }
        /// <summary>
        /// Kept as a long rather than a DateTime, so its unit and epoch are set by whatever code
        /// fills it, not by this type.
        /// </summary>
        public long LastUpdatedTimestamp { get; set; }
        public int ShoulderWidth { get; set; }
        public int UpdateSource { get; set; }
        /// <summary>
        /// TimeZone and the NTP strings are stored verbatim, and no time zone lookup happens here.
        /// </summary>
        public string TimeZone { get; set; }
        public string NtpFlag { get; set; }
        public string NetNtp { get; set; }
        public string LocalNtp { get; set; }
        public bool HeartBeat { get; set; }
        public bool LiveView { get; set; }
        public bool SoftEther { get; set; }
        /// <summary>
        /// A double that reads zero when unset; the class applies it to nothing itself.
        /// </summary>
        public double DataAdjustment { get; set; }
        public string WhiteOptions { get; set; }
        public string ResolutionOption { get; set; }
        public int Fps { get; set; }
        public bool CustomLine { get; set; }
        /// <summary>
        /// InLine and OutLine are strings beside the integer LineIn and LineOut; they are
        /// independent properties and nothing keeps them in step.
        /// </summary>
        public string InLine { get; set; }
        public string OutLine { get; set; }
        public bool RebootFlag { get; set; }
        public bool EngineeringLog { get; set; }
        public string Offset { get; set; }
        public int Wifithreshold { get; set; }
        public int Shopperthreshold { get; set; }
        public int NoiseFilter { get; set; }
        /// <summary>
        /// Nothing enforces that HumanMinHeight is no greater than HumanMaxHeight, or that either
        /// fits under CeilingHeight.
        /// </summary>
        public double CeilingHeight { get; set; }
        public double HumanMinHeight { get; set; }
        public double HumanMaxHeight { get; set; }
        public string FloorSpace { get; set; }
        public bool CustomFloorSpace { get; set; }
        public string StartingZone { get; set; }
        /// <summary>
        /// From Model down to FrameCount, apart from a few bool, int and DateTime members, settings
        /// are strings. A threshold or flag therefore arrives as text, and its reader must handle a
        /// null or non-numeric value.
        /// </summary>
        public string Model { get; set; }
        public string Ratio { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// PrevZoom X, Y, W and H repeat the shape of the double Roi box but as strings, so copying
        /// between the two needs an explicit conversion.
        /// </summary>
        public string PrevZoomX { get; set; }
        public string PrevZoomY { get; set; }
        public string PrevZoomW { get; set; }
        public string PrevZoomH { get; set; }
        public string Maxarea { get; set; }
        public string Rotation { get; set; }
        public string Contrast { get; set; }
        public string Brightness { get; set; }
        public string Threshold { get; set; }
        public string Gaussian { get; set; }
        public string Morphy { get; set; }
        public string Sgbmsadwindow { get; set; }
        public string OffShiftY { get; set; }
        public string OffShiftX { get; set; }
        public string Resolution { get; set; }
        public string RotateLeft { get; set; }
        public string RotateRight { get; set; }
        public string LeftUp { get; set; }
        public string DualScreen { get; set; }
        public string FloorCreation { get; set; }
        public string PersonRecording { get; set; }
        public string BlobRecording { get; set; }
        public string LineCreation { get; set; }
        public string FloorThes { get; set; }
        public string WriteFloor { get; set; }
        public string Zone { get; set; }
        public string Iszone { get; set; }
        public string GreenNoise { get; set; }
        public string DebugMode { get; set; }
        public string FloorUndefPerc { get; set; }
        public string FloorUndefStatus { get; set; }
        public string FloorUndefPercRef { get; set; }
        public string FloorUndefPercThresh { get; set; }
        public string FloorUndefPercThreshMaj { get; set; }
        public string FloorUndefCountEnable { get; set; }
        public string FloorUndefEnable { get; set; }
        public string DoorAvgEnable { get; set; }
        public string DoorAvgRef { get; set; }
        public string DoorAvgThresh { get; set; }
        public string DoorZone { get; set; }
        public string DrawFlag { get; set; }
        public string IdealSetting { get; set; }
        public string CameraDegree { get; set; }
        public string LeftIntrinsic { get; set; }
        public string RightIntrinsic { get; set; }
        public string LeftDistortion { get; set; }
        public string RightDistortion { get; set; }
        public string ScaledLeftRrect { get; set; }
        public string ScaledLeftIntrinsicRect { get; set; }
        public string ScaledRightRrect { get; set; }
        public string ScaledRightIntrinsicRect { get; set; }
        public string Q { get; set; }
        /// <summary>
        /// An int among string neighbours, so it reads zero, not null, when never set.
        /// </summary>
        public int Isoui { get; set; }
        public string XUturn { get; set; }
        public string AutoDetectCeilingHeight { get; set; }
        public string DMapAdvance { get; set; }
        public string Disparity { get; set; }
        public string MinDisparity { get; set; }
        public string UniquenessRatio { get; set; }
        public string PreFilterCap { get; set; }
        public string SpeckleWindowSize { get; set; }
        public string SpeckleRange { get; set; }
        public string Disp12MaxDiff { get; set; }
        public string TextureThreshold { get; set; }
        public bool DepthMapRecording { get; set; }
        public int RecordingType { get; set; }
        /// <summary>
        /// IsSettingAdjusted and SettingAdjustedTime are separate properties. Setting the flag does
        /// not stamp the time, and an unset time reads as DateTime.MinValue.
        /// </summary>
        public bool IsSettingAdjusted { get; set; }
        public DateTime SettingAdjustedTime { get; set; }
        public string PreFilterSize { get; set; }
        public string PinkPatchSaveFramePeriodMinute { get; set; }
        public string PathMaxFrame { get; set; }
        public string StartEndMode { get; set; }
        public string PinkPatchDecayRate { get; set; }
        public string PinkPatchStep { get; set; }
        public string Speed { get; set; }
        public string CreatedLog { get; set; }
        public string RecordingError { get; set; }
        public string SetnewCeilingheight { get; set; }
        public string SetnewTimezone { get; set; }
        public string LegacyTracking { get; set; }
        public string LegacySpeed { get; set; }
        public string PinkPatchGrowthRate { get; set; }
        public string PinkPatchDrawLive { get; set; }
        public string RecordPlusDepth { get; set; }
        public string GreenNoiseThresh { get; set; }
        public string GreenNoiseGrowthRate { get; set; }
        public string GreenNoiseMaintainRate { get; set; }
        public string RecordPlusDepthCurrent { get; set; }
        public string CameraResetPeriod { get; set; }
        public string PinkPatchMode { get; set; }
        public string PinkPatch2dUpperTrigger { get; set; }
        public string PinkPatch2dLowerTrigger { get; set; }
        public string PinkPatch2dGrowthRate { get; set; }
        public string PinkPatch2dDecayRate { get; set; }
        public string CameraDegreeDisplay { get; set; }
        public string TurboMode { get; set; }
        public string QueueCounting { get; set; }
        public string FrameCounted { get; set; }
        public string DrawBeamFlag { get; set; }
        public string BeamZone1 { get; set; }
        public string BeamZone2 { get; set; }
        public string BeamZonePosition { get; set; }
        public string DeltaBeamOneThreshold { get; set; }
        public string DeltaBeamTwoThreshold { get; set; }
        public string PercentageBeamOnePixelThreshold { get; set; }
        public string PercentageBeamTwoPixelThreshold { get; set; }
        public string CountListSizeLimit { get; set; }
        public string OutListSizeLimit { get; set; }
        public string BrightnessBeamFlag { get; set; }
        public string DeltaDequeBeamOne { get; set; }
        public string DeltaDequeBeamTwo { get; set; }
        public string PositionBeamFlag { get; set; }
        public string ExclusionLineCounting { get; set; }
        public string ExclusionLine { get; set; }
        public string ExclusionCancelMode { get; set; }
        public string ShoulderWidth3D { get; set; }
        public string BlobMinSize { get; set; }
        public string Sgbmmode { get; set; }
        public string FrameCount { get; set; }
        /// <summary>
        /// WifiRadius is an int separate from Radius, and the two are not linked.
        /// </summary>
        public int WifiRadius { get; set; }

        /// <summary>
        /// OccupancyStart through UpgradeManagerStart are bool switches that default to false,
        /// apart from the int ToggleWebServerState. A freshly built object has each of these bools
        /// false until assigned.
        /// </summary>
        public bool OccupancyStart { get; set; }

        public bool TelegramStart { get; set; }

        public bool ScadaRemoteStart { get; set; }

        public bool QueueCountingStart { get; set; }

        public bool SmartBinStart { get; set; }

        public bool WashRoomButtonStart { get; set; }

        public bool IsRevise { get; set; }

        /// <summary>
        /// An int rather than a bool, so it can hold more than two states; it is zero when unset.
        /// </summary>
        public int ToggleWebServerState { get; set; }

        public bool UpgradeManagerStart { get; set; }

        /// <summary>
        /// Virtual navigation reference to the camera, null until assigned or loaded; being virtual
        /// lets a derived type override it.
        /// </summary>
        public virtual Ffcameras Camera { get; set; }
    }
}

/*
 * Holds a smaller camera configuration whose members repeat a subset of the camera settings with
 * the same names and types, plus its own CameraId and Camera reference. Nothing copies values
 * between the two classes, so a change to one does not reach the other.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfcameraSimulatorSettings
    {
        public long CameraId { get; set; }
        public bool InvertIn { get; set; }
        public int LineIn { get; set; }
        public int LineOut { get; set; }
        public int TopLine1Y { get; set; }
        public int BottomLine1Y { get; set; }
        public int IgnoreLeft { get; set; }
        public int IgnoreRight { get; set; }
        public int Sensitivity { get; set; }
        public int ShoulderWidth { get; set; }
        public int Radius { get; set; }
        public int MinSize { get; set; }
        public bool Watershed { get; set; }
        public bool ConvexHull { get; set; }
        public string Morph { get; set; }
        public string SecondMorph { get; set; }
        public bool Recording { get; set; }
        public double RoiX { get; set; }
        public double RoiY { get; set; }
        public double RoiW { get; set; }
        public double RoiH { get; set; }
        public string WhiteOptions { get; set; }
        public string InLine { get; set; }
        public string OutLine { get; set; }

        /// <summary>
        /// Null until assigned or loaded.
        /// </summary>
        public virtual Ffcameras Camera { get; set; }
    }
}

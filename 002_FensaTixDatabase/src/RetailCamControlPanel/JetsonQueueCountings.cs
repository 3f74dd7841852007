/*
 * Holds one queue measurement per camera: a timestamp, the camera type, float queue and serve
 * times, and a plate string; Cctvid and Cctv are set independently.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class JetsonQueueCountings
    {
        public long Id { get; set; }
        public long Cctvid { get; set; }
        public int Timestamp { get; set; }
        public int Cctvtype { get; set; }
        public float QueueTime { get; set; }
        public float ServeTime { get; set; }
        public string Carplate { get; set; }

        public virtual JetsonCctvs Cctv { get; set; }
    }
}

/*
 * Running serial count for each prefix, with a RowVersion byte array kept alongside it.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SerialCounters
    {
        public long Id { get; set; }
        public long SerialCount { get; set; }
        public string Prefix { get; set; }
        public byte[] RowVersion { get; set; }
    }
}

/*
 * Pairs a sensor serial with a gateway serial, both held as text.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class SensorGatewayLinks
    {
        public long Id { get; set; }
        public string GatewaySerial { get; set; }
        public string SensorSerial { get; set; }
    }
}

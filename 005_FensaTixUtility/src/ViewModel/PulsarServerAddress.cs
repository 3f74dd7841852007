/*
 * Pulsar server settings: host, port strings, a separate host for servers and a nested channel
 * interface.
 */
namespace FensaTix.Utility.ViewModel
{
    public class PulsarServerAddress
    {
        public string Host { get; set; }
        public string Port { get; set; }
        public string SecurePort { get; set; }
        public string PulsarSQLPort { get; set; }
        public string HostForServer { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Defaults to "ws"; the other strings stay null unless set, and every port is a string.
        /// </summary>
        public string ProtocolForDevice { get; set; } = "ws";
        public string PulsarFeature { get; set; }
        public BackendServerChannel BackendServerChannel { get; set; }
    }

    public class BackendServerChannel
    {
        public PulsarInterface PulsarInterface { get; set; }
    }

    public class PulsarInterface
    {
        public bool NeedSecure { get; set; }
        public string HostAddress { get; set; }
        public string Port { get; set; }
    }
}

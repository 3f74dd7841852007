// Stand-in for the Odoo gateway (Config.json ProjectConfiguration Id 3), for OdooUtility's callers in 003.
using Microsoft.AspNetCore.Builder;

namespace ServiceStandIns
{
    public static class OdooGateway
    {
        public static void Map(WebApplication app, int port)
        {
            var routes = Program.OnPort(app, port);
        }
    }
}

/*
 * Describes one app set up for a company: its type, name, logo, URL, version, permission string,
 * MariaDB port and YAML file location, the template id it uses and a UTC creation time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AppInstances
    {
        public long Id { get; set; }

        public long CompanyId { get; set; }

        public int AppType { get; set; }

        public string Name { get; set; }

        public string Logo { get; set; }

        public string Url { get; set; }

        public long AppTemplateId { get; set; }

        public string Version { get; set; }

        public string Permission { get; set; }

        public string MariaDbport { get; set; }

        public string YamlfileLocation { get; set; }

        public DateTime CreatedUtcDateTime { get; set; }
    }
}

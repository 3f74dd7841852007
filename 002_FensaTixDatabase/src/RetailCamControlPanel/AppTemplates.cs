/*
 * Describes an app template owned by a company: its type, logo, version, permission string, YAML
 * file location and UTC creation time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AppTemplates
    {
        public long Id { get; set; }

        public long CompanyId { get; set; }

        public int AppType { get; set; }

        public string Logo { get; set; }

        public string Version { get; set; }

        public string Permission { get; set; }

        public string YamlfileLocation { get; set; }

        public DateTime CreatedUtcDateTime { get; set; }
    }
}

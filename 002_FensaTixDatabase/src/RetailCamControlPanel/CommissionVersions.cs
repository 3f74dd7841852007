/*
 * Describes one released version: version string, build number, file name and location, release
 * date, description and an Active flag.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// Because of #nullable disable above, these string properties raise no nullable warnings.
    /// </summary>
    public class CommissionVersions
    {
        public long Id { get; set; }
        public string Version { get; set; }
        public string FileLocation { get; set; }
        public string FileName { get; set; }
        public DateTime ReleaseDate { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
        public int BuiltNumber { get; set; }
    }
}

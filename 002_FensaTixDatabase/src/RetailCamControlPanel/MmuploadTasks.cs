/*
 * Describes an upload job for a company and app: a double Version, a Data string, a status, and
 * creation and deploy times. Both times are non-nullable, so an unset deploy time reads
 * DateTime.MinValue.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class MmuploadTasks
    {
        public long Id { get; set; }
        public string CompanyCode { get; set; }
        public double Version { get; set; }
        public string Data { get; set; }
        public string Description { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime DeployDateTime { get; set; }
        public string AppId { get; set; }
        public string Status { get; set; }
    }
}

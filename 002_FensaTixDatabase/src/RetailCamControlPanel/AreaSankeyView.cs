using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaSankeyView
    {
        /// <summary>
        /// Note: The association is more to the Counter colum for
        /// AreaId field as data are ingested in raw DB from camera
        /// via data uploader.
        /// </summary>
        public long AreaId { get; set; }
        /// <summary>
        /// Each row records a device MAC seen for an area at Valuedatetime. Valuedatetime is
        /// nullable.
        /// </summary>
        public string Mac { get; set; }
        public long BranchId { get; set; }       
        public DateTime? Valuedatetime { get; set; }
    }
}

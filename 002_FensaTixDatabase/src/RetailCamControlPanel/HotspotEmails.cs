using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    /// <summary>
    /// storing all emails key in by users when Access using hotspot
    /// that way when come back to and used the portal to access room layout
    /// it will be prefilled all the email they already key in.
    /// </summary>
    public class HotspotEmails
    {
        /// <summary>
        /// Keyed by Id, which is declared last; CompanyId links the email to a company.
        /// </summary>
        public long CompanyId { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// store the serial of the messageboard
        /// </summary>
        public string Serial { get; set; }
        public DateTime EmailCreated { get; set; }
        public DateTime RowCreated { get; set; }
        /// <summary>
        /// MAC of the hotspot where the email was entered.
        /// </summary>
        public string HotspotMac { get; set; }
        public long Id { get; set; }

        public virtual Companies Company { get; set; }
    }
}

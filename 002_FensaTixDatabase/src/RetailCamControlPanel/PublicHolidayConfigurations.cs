/*
 * Defines a company's named public holiday on a given date, and owns the links that say where it
 * applies.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class PublicHolidayConfigurations
    {
        /// <summary>
        /// Starting the link set empty lets a new holiday take links straight away without a null
        /// check.
        /// </summary>
        public PublicHolidayConfigurations()
        {
            PublicHolidayLinks = new HashSet<PublicHolidayLinks>();
        }

        public long Id { get; set; }
        public string PublicHolidayName { get; set; }
        /// <summary>
        /// A full DateTime, so comparing it to a calendar day must ignore the time part.
        /// </summary>
        public DateTime PublicHolidayDateTime { get; set; }
        public DateTime CreationDateTime { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public long CompanyId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<PublicHolidayLinks> PublicHolidayLinks { get; set; }
    }
}

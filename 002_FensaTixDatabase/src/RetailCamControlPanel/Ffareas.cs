/*
 * Describes one area of a branch: its name, code, status, dwell limits, visitor target, and an
 * optional parent area that builds a tree of areas. It also references many kinds of related rows,
 * including permissions, configuration, space details, bookings, label links, daily and hourly
 * figures, and Sankey flows in both directions. Ids and object references are kept as separate
 * members, so setting one does not update the other.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Ffareas
    {
        /// <summary>
        /// Every collection starts as an empty HashSet, so code can add to a new area without a
        /// null check; the public setters can still replace them later.
        /// </summary>
        public Ffareas()
        {
            AreaAppPermissions = new HashSet<AreaAppPermissions>();
            AreaConfigurationSettings = new HashSet<AreaConfigurationSettings>();
            AreaSpaceAmenities = new HashSet<AreaSpaceAmenities>();
            AreaSpaceConfigurations = new HashSet<AreaSpaceConfigurations>();
            AreaSpaceImages = new HashSet<AreaSpaceImages>();
            BookingSchedules = new HashSet<BookingSchedules>();
            EslAreaSpaceLinks = new HashSet<EslAreaSpaceLinks>();
            FfareaDailies = new HashSet<FfareaDailies>();
            FfareaHourlies = new HashSet<FfareaHourlies>();
            FfareaSankeysFromArea = new HashSet<FfareaSankeys>();
            FfareaSankeysToArea = new HashSet<FfareaSankeys>();
            InverseParentArea = new HashSet<Ffareas>();
            LocationAreaLinks = new HashSet<LocationAreaLinks>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public long BranchId { get; set; }
        /// <summary>
        /// A flag instead of row removal, so queries over areas must filter on it themselves if
        /// deleted areas should be hidden.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Nullable, so an area may have no parent; ParentArea is the object for this value, and
        /// InverseParentArea holds the areas whose parent is this one.
        /// </summary>
        public long? ParentAreaId { get; set; }
        /// <summary>
        /// The four dwell values are plain ints with no range check in this class, so any ordering
        /// between each min and max pair must be kept by the code that sets them.
        /// </summary>
        public int MinDwellThreshold { get; set; }
        public int MaxDwellThreshold { get; set; }
        public int MinDwellExclude { get; set; }
        public int MaxDwellExclude { get; set; }
        public int TargetVisitorCount { get; set; }
        public bool FollowSiteOperatingHour { get; set; }
        /// <summary>
        /// Nullable Guid, unlike the long ids elsewhere, so an area may have no group type.
        /// </summary>
        public Guid? AreaGroupTypeId { get; set; }
        public int AreaType { get; set; }
        public string AreaCode { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual Ffareas ParentArea { get; set; }
        public virtual ICollection<AreaAppPermissions> AreaAppPermissions { get; set; }
        public virtual ICollection<AreaConfigurationSettings> AreaConfigurationSettings { get; set; }
        public virtual ICollection<AreaSpaceAmenities> AreaSpaceAmenities { get; set; }
        public virtual ICollection<AreaSpaceConfigurations> AreaSpaceConfigurations { get; set; }
        public virtual ICollection<AreaSpaceImages> AreaSpaceImages { get; set; }
        public virtual ICollection<BookingSchedules> BookingSchedules { get; set; }
        public virtual ICollection<EslAreaSpaceLinks> EslAreaSpaceLinks { get; set; }
        public virtual ICollection<FfareaDailies> FfareaDailies { get; set; }
        public virtual ICollection<FfareaHourlies> FfareaHourlies { get; set; }
        /// <summary>
        /// Two collections of the same type, split by which end of the Sankey row this area sits
        /// on.
        /// </summary>
        public virtual ICollection<FfareaSankeys> FfareaSankeysFromArea { get; set; }
        public virtual ICollection<FfareaSankeys> FfareaSankeysToArea { get; set; }
        public virtual ICollection<Ffareas> InverseParentArea { get; set; }
        public virtual ICollection<LocationAreaLinks> LocationAreaLinks { get; set; }
    }
}

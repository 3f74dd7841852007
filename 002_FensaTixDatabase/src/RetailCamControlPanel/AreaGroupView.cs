using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaGroupView
    {
        public string AreaGroupName { get; set; }

        public long BranchId { get; set; }

        public string BranchName { get; set; }

        public long AreaId { get; set; }

        public long CompanyId { get; set; }

        /// <summary>
        /// Nullable, so a group may have no type assigned.
        /// </summary>
        public Guid? AreaGroupTypeId { get; set; }

        public bool SystemCreatedAreaGroup { get; set; }

        /// <summary>
        /// This is the area group type name for FKA child areas.
        /// </summary>
        public string AreaGroupTypeName { get; set; }

        /// <summary>
        /// This is the number of child area linked to the current area name.
        /// </summary>
        public int? NoOfLinkedArea { get; set; }
    }
}

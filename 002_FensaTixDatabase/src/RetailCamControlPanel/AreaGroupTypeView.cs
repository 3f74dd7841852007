/*
 * Reports a company's area group type with its GUID, name and system-created flag, and how many
 * area groups link to it.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaGroupTypeView
    {
        public Guid AreaGroupTypeId { get; set; }

        public string AreaGroupTypeName { get; set; }

        public long CompanyId { get; set; }

        public bool SystemCreatedAreaGroup { get; set; }

        public int NoOfLinkedAreaGroup { get; set; }
    }
}

/*
 * Entity that groups branches under one company by name.
 */
using System.Collections.Generic;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Ffregions
    {
        /// <summary>
        /// Ffbranches starts as an empty HashSet, so branches can be added to a new region without
        /// a null check.
        /// </summary>
        public Ffregions()
        {
            Ffbranches = new HashSet<Ffbranches>();
        }

        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string Name { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<Ffbranches> Ffbranches { get; set; }
    }
}

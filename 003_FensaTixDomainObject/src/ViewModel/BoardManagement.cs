/*
 * Builds option lists from two enums, pairing each member's text with its integer value; both List
 * properties are recomputed on every read, so callers get a new list each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Utility;
using FensaTix.FFCEnum;

namespace FensaTix.DomainObject.ViewModel
{
    public class Warehouse
    {
        public string Name { get; set; }
        public int Value { get; set; }

        public static List<Warehouse> List => (from s in Enum.GetValues(typeof(WarehouseLocation)).Cast<WarehouseLocation>()
                                               select new Warehouse() { Name = s.GetEnumDescription(), Value = (int)s }).ToList();
    }

    public class ComponentStatus
    {
        public string Status { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// Uses the member name from ToString, unlike Warehouse, which takes GetEnumDescription
        /// text.
        /// </summary>
        public static List<ComponentStatus> List => (from s in Enum.GetValues(typeof(ComponentStatusType)).Cast<ComponentStatusType>()
                                                     select new ComponentStatus() { Status = s.ToString(), Value = (int)s }).ToList();
    }
}

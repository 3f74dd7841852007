/*
 * View models for component testing. ComponentTestingPreloadedDataVM bundles variant, batch,
 * status and warehouse lists. WarehouseList.GetList returns warehouse entries of the same type as
 * that bundle's WarehouseList property. ToTestComponentDetailVM carries the user, batch,
 * warehouse, variant and client time zone for one component to test.
 */
using System.Collections.Generic;


namespace FensaTix.DomainObject.ViewModel
{
    public class ComponentTestingPreloadedDataVM
    {         
        public List<OdooProductVariantVM> ComponentVariantList { get; set; }
        public List<ComponentBatchVM> ComponentBatchList { get; set; }
        public IDictionary<string, int> ComponentStatusList { get; set; }
        public List<WarehouseViewModel> WarehouseList { get; set; }

    }
    public class WarehouseViewModel
    {
        public string WarehouseName { get; set; }
        public int WarehouseValue { get; set; }
    }
    public class WarehouseList
    {
        /// <summary>
        /// This is a static property, not a cached field. Each get builds a new list, so a caller
        /// that adds or removes items changes only its own copy. The list always holds two entries,
        /// with WarehouseValue 1 and 2.
        /// </summary>
        public static List<WarehouseViewModel> GetList
        {
            get
            {
                List<WarehouseViewModel> Result = new List<WarehouseViewModel>();
                Result.Add(new WarehouseViewModel { WarehouseName = "Asia Warehouse", WarehouseValue = 1});
                Result.Add(new WarehouseViewModel { WarehouseName = "UK Warehouse", WarehouseValue = 2});
                return Result;
            }
        }
    }
    public class ToTestComponentDetailVM
    {
        public long OdooUserId { get; set; }
        public string ComponentBatchId { get; set; }
        /// <summary>
        /// This is a long, while WarehouseViewModel.WarehouseValue is an int. Either value from
        /// GetList (1 or 2) converts to it implicitly on assignment.
        /// </summary>
        public long WarehouseValue { get; set; }
        public string ComponentVariant {get;set;}
        public string ClientTimeZone { get; set; }
        public ToTestComponentListVM ToTestComponentList { get; set; }
    }

}

/*
 * Builds a site whose washroom areas are loaded once, at construction. The constructor asks the
 * area-group view repository for the branch's groups and keeps those whose type name contains
 * "washroom" in any letter case. It wraps each kept group's area through WashroomArea.Create and
 * drops groups with an empty or null area list. Both repositories are created lazily on first use.
 */
using FensaTix.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.DomainObject
{
    public class WashroomSite : Site
    {
        private AreaGroupViewRepository _areaGroupViewRepository;

        private AreaGroupViewRepository AreaGroupViewRepository
        {
            get
            {
                if (_areaGroupViewRepository == null)
                {
                    _areaGroupViewRepository = new AreaGroupViewRepository();
                }
                return _areaGroupViewRepository;
            }
        }

        private FfAreaRepository _fFAreaRepository;

        private FfAreaRepository FfAreaRepository
        {
            get
            {
                if (_fFAreaRepository == null)
                {
                    _fFAreaRepository = new FfAreaRepository();
                }
                return _fFAreaRepository;
            }
        }

        public List<WashroomArea> AreaGroupList { get; }

        protected WashroomSite(FensaTix.Database.RetailCamControlPanel.Ffbranches ffBranchEntity) : base(ffBranchEntity)
        {
            // Id comes from the base Site built from ffBranchEntity, so the base constructor must
            // set it first. ToList runs the whole query here, so every repository call happens
            // during construction. A null AreaGroupTypeName would throw at ToLower.
            AreaGroupList = AreaGroupViewRepository.GetManyByBranchId(Id).Where(agv => agv.AreaGroupTypeName.ToLower().Contains("washroom")).Select(areaGroup => WashroomArea.Create(FfAreaRepository.GetOneById(areaGroup.AreaId))).Where(areaGroup => areaGroup.AreaList != null && areaGroup.AreaList.Count() > 0).ToList();
        }

        public static WashroomSite Create(FensaTix.Database.RetailCamControlPanel.Ffbranches ffBranchEntity)
        {
            return new WashroomSite(ffBranchEntity);
        }
    }
}

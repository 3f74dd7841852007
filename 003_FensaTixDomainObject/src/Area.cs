/*
 * Wraps one Ffareas row as a domain area and reaches related data through repositories that each
 * instance creates on first use. The read methods fetch the area's ThingsBoard asset, metric
 * thresholds and child areas once and cache them on the instance, while GetSite queries the branch
 * on every call. AddDevice and the RemoveDevice methods link a camera in the area's branch to this
 * area through its camera lines. Each line gets an AreaConfigurationSettings row for the area, and
 * removal only flags those rows as deleted, so a later AddDevice can restore them.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Enums;
using FensaTix.Repository;
using FensaTix.Utility;
using Ffareas = FensaTix.Database.RetailCamControlPanel.Ffareas;
using Ffcameras = FensaTix.Database.RetailCamControlPanel.Ffcameras;
using System;
using System.Collections.Generic;
using System.Linq;


namespace FensaTix.DomainObject
{
    public class Area
    {
        /// <summary>
        /// Source row. It stays null when the parameterless constructor is used, so GetSite,
        /// AddDevice and the RemoveDevice methods need an instance built from an entity.
        /// </summary>
        private readonly Ffareas _ffAreaEntity;

        /// <summary>
        /// Filled by GetChildAreaList on its first call and then reused, so later database changes
        /// are not seen by this instance.
        /// </summary>
        private List<Area> _childAreaList;
        /// <summary>
        /// Filled by GetMetricThresholdList on its first call and then reused.
        /// </summary>
        private List<MetricThreshold> _metricThresholdList;

        /// <summary>
        /// Set by GetTbEntity only when the lookup finds an asset.
        /// </summary>
        private TbEntity _tbEntity;

        private AreaConfigurationSettingsRepository _areaConfigurationSettingsRepository;
        private CameraLineSettingsRepository _cameraLineSettingsRepository;
        private FfcameraRepository _ffcameraRepository;
        private FfAreaRepository _fFAreaRepository;
        private FfBranchRepository _ffBranchRepository;
        private MetricThresholdConfigurationsRepository _metricThresholdConfigurationsRepository;
        private ThingsboardRepository _thingsboardRepository;

        /// <summary>
        /// Each repository is built on first access and then reused for the life of this Area
        /// instance; separate Area instances hold separate repositories.
        /// </summary>
        private AreaConfigurationSettingsRepository AreaConfigurationSettingsRepository => _areaConfigurationSettingsRepository ??= new AreaConfigurationSettingsRepository();
        private CameraLineSettingsRepository CameraLineSettingsRepository => _cameraLineSettingsRepository ??= new CameraLineSettingsRepository();
        private FfcameraRepository FfcameraRepository => _ffcameraRepository ??= new FfcameraRepository();
        private FfAreaRepository FfAreaRepository => _fFAreaRepository ??= new FfAreaRepository();
        private FfBranchRepository FfBranchRepository => _ffBranchRepository ??= new FfBranchRepository();
        private MetricThresholdConfigurationsRepository MetricThresholdConfigurationsRepository => _metricThresholdConfigurationsRepository ??= new MetricThresholdConfigurationsRepository();
        private ThingsboardRepository ThingsboardRepository => _thingsboardRepository ??= new ThingsboardRepository();

        public long Id { get; }
        public string Name { get; }
        public Guid? AreaGroupTypeId { get; }
        public long SiteId { get; }


        /// <summary>
        /// Protected initialiser
        /// </summary>
        protected Area(Ffareas ffAreaEntity)
        {
            // Rejects a null entity up front, since the properties below and the device methods
            // all read from it.
            _ffAreaEntity = ffAreaEntity ?? throw new Exception("FfArea entity is null");
            Id = _ffAreaEntity.Id;
            Name = _ffAreaEntity.Name;
            AreaGroupTypeId = _ffAreaEntity.AreaGroupTypeId;
            // The entity's BranchId is the area's site; GetSite and both device checks compare
            // against it.
            SiteId = _ffAreaEntity.BranchId;
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        protected Area() { }

        /// <summary>
        /// Create an area from its entity
        /// </summary>
        public static Area Create(Ffareas ffAreaEntity) => new Area(ffAreaEntity);

        /// <summary>
        /// Get thingsboard TbEntity by calling the thingsboard rest api
        /// </summary>
        public TbEntity GetTbEntity()
        {
            // A failed lookup leaves the cache null, so the next call queries ThingsBoard again;
            // once an asset is found it is returned from memory.
            if (null == _tbEntity)
            {
                // Searches for an asset of type Area whose AreaId attribute equals Id, compared as
                // a number; only the entity id and type of the result are kept in the domain
                // TbEntity.
                Utility.TbEntity tbEntity = ThingsboardRepository.FindAssetByAssetTypeAndAttributeValue("Area", "AreaId", Id, ThingsboardUtility.RequestBodyConstructor.ValueType.NUMERIC);
                if (null != tbEntity) _tbEntity = TbEntity.Create(tbEntity.entityId.id, tbEntity.entityId.entityType);
            }


            return _tbEntity;
        }

        /// <summary>
        /// Get metric threshold list for this area
        /// </summary>
        public List<MetricThreshold> GetMetricThresholdList()
        {
            // Thresholds are looked up by owner type and an owner key passed as text, so the
            // area's numeric Id is converted to a string.
            if (null == _metricThresholdList)
                _metricThresholdList = MetricThresholdConfigurationsRepository.GetMany((int)Enums.Enums.MetricConfigurationThresholdType.Area, Id.ToString())
                    .Select(entity => MetricThreshold.Create(entity)).ToList();
            return _metricThresholdList;
        }

        /// <summary>
        /// Gets the list of areas grouped under this area
        /// </summary>
        public List<Area> GetChildAreaList()
        {
            // Children are the areas whose area group is this area's Id; each is wrapped with
            // Create, and the list is loaded only once.
            if (null == _childAreaList)
                _childAreaList = FfAreaRepository.GetAreasByAreaGroupId(Id).Select(area => Create(area)).ToList();
            return _childAreaList;
        }

        /// <summary>
        /// Fetches the branch row for the area's BranchId on each call and wraps it as a Site;
        /// nothing is cached.
        /// </summary>
        public Site GetSite()
        {
            return Site.Create(FfBranchRepository.GetOneById(_ffAreaEntity.BranchId));
        }


        /// <summary>
        /// Add a device
        /// </summary>
        /// <param name="deviceSerial">device serial</param>
        /// <param name="roiId">roi id</param>
        public void AddDevice(string deviceSerial, int roiId)
        {
            //get camera from db by serial
            Ffcameras deviceEntity = FfcameraRepository.GetOneByCompanySerial(deviceSerial);
            // A device is found by serial, and as in removal its branch must match this area's
            // site.
            if (null == deviceEntity || deviceEntity.BranchId != _ffAreaEntity.BranchId)
            {
                // A serial with no match and a camera from another branch fail the same way.
                throw new Exception("Could not find device from this site");
            }

            //get the camera lines list for this device
            List<CameraLineSettings> thisCameraLineSettingList = CameraLineSettingsRepository.GetManyByCameraId(deviceEntity.Id).Where(c => c.RoiId == roiId).ToList();

            //if none then create them for this camera
            if (thisCameraLineSettingList.Count() == 0)
            {
                List<CameraLineSettings> cameraLineSettingList = new List<CameraLineSettings>();
                cameraLineSettingList.Add(new CameraLineSettings() { Name = "Line 1", LineNumber = 1, CameraId = deviceEntity.Id, IsDeleted = false, RoiId = roiId });
                cameraLineSettingList.Add(new CameraLineSettings() { Name = "Line 2", LineNumber = 2, CameraId = deviceEntity.Id, IsDeleted = false, RoiId = roiId });
                CameraLineSettingsRepository.CreateRange(cameraLineSettingList);

                //create new entries
                List<AreaConfigurationSettings> newAreaConfigurationSettingList = new List<AreaConfigurationSettings>();
                // Reads y.Id after CreateRange, so the new line rows must have their Ids set by
                // that call.
                cameraLineSettingList.ForEach(y => newAreaConfigurationSettingList.Add(new AreaConfigurationSettings()
                {
                    CameraLineId = y.Id,
                    AreaId = Id,
                    IsInLine = y.LineNumber == 1,
                    IsDeleted = false
                }));
                AreaConfigurationSettingsRepository.CreateRange(newAreaConfigurationSettingList);
            }
            else
            {

                //find the area configuration settings for this area id for all lines
                List<AreaConfigurationSettings> thisAreaConfigurationSettingList = AreaConfigurationSettingsRepository.GetManyByAreaId(Id).Where(a => thisCameraLineSettingList.Select(s => s.Id).Contains(a.CameraLineId)).ToList();

                //if there are any restore them
                if (thisAreaConfigurationSettingList.Count() > 0)
                {
                    // Rows found here are flagged active again, undoing the IsDeleted flag
                    // RemoveDevice sets, and each is written back with its own Upsert.
                    thisAreaConfigurationSettingList.ForEach(y =>
                    {
                        y.IsDeleted = false;
                        AreaConfigurationSettingsRepository.Upsert(y);
                    });
                }
                //else create new entries
                else
                {
                    // Lines exist for this roiId but this area has no settings for them, for
                    // example when only another area's settings use these lines. Each line gets a
                    // new setting, with IsInLine true only for line number 1.
                    List<AreaConfigurationSettings> newAreaConfigurationSettingList = new List<AreaConfigurationSettings>();
                    thisCameraLineSettingList.ForEach(y => newAreaConfigurationSettingList.Add(new AreaConfigurationSettings()
                    {
                        CameraLineId = y.Id,
                        AreaId = Id,
                        IsInLine = y.LineNumber == 1,
                        IsDeleted = false
                    }));
                    AreaConfigurationSettingsRepository.CreateRange(newAreaConfigurationSettingList);
                }
            }
        }

        /// <summary>
        /// Remove a device by serial
        /// </summary>
        public void RemoveDevice(string deviceSerial)
        {
            // A serial with no camera gives null, which the private overload rejects with the same
            // exception as a camera from another branch.
            RemoveDevice(FfcameraRepository.GetOneByCompanySerial(deviceSerial));
        }

        /// <summary>
        /// Remove all devices
        /// </summary>
        public void RemoveAllDevices()
        {
            // Cameras are selected by the area's branch, so each passes the overload's branch
            // check; those without settings for this area are left as they are.
            FfcameraRepository.GetWhere(entity => entity.BranchId == _ffAreaEntity.BranchId)
                .ForEach(entity => RemoveDevice(entity));
        }

        /// <summary>
        /// Remove a device by device entity
        /// </summary>
        private void RemoveDevice(Ffcameras deviceEntity)
        {
            if (null == deviceEntity || deviceEntity.BranchId != _ffAreaEntity.BranchId)
            {
                throw new Exception("Could not find device from this site");
            }

            //get the camera lines list for this device
            List<CameraLineSettings> thisCameraLineSettingList = CameraLineSettingsRepository.GetManyByCameraId(deviceEntity.Id).ToList();

            //find the area configuration settings for this area id for all lines
            List<AreaConfigurationSettings> thisAreaConfigurationSettingList = AreaConfigurationSettingsRepository.GetManyByAreaId(Id).Where(a => thisCameraLineSettingList.Select(s => s.Id).Contains(a.CameraLineId)).ToList();

            //if there are any delete them
            if (thisAreaConfigurationSettingList.Count() > 0)
            {
                // Unlike AddDevice, removal takes all of the camera's lines whatever their roiId,
                // and only flags this area's settings as deleted. The camera line rows stay, so
                // AddDevice can later restore the same settings.
                thisAreaConfigurationSettingList.ForEach(y =>
                {
                    y.IsDeleted = true;
                    AreaConfigurationSettingsRepository.Upsert(y);
                });
            }
        }
    }
}

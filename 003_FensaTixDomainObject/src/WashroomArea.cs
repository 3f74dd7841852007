/*
 * Builds a washroom area from an area record, linked to its Thingsboard entity. Construction
 * filters the configured thresholds down to the supported metric and index pairs. It also
 * recursively builds child areas, keeping only those that have a supported threshold. Progress
 * status is read from and written to Thingsboard attributes. Tasks come from related Thingsboard
 * assets. ResetMetricCurrentValue publishes a reset event for FC05 stamped with the site's local
 * time.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.DomainObject
{
    public class WashroomArea : Area
    {
        private ThingsboardRepository _thingsboardRepository;
        private FfAreaRepository _fFAreaRepository;

        public List<WashroomMetricThreshold> MetricThresholdList { get; private set; }
        /// <summary>
        /// Recomputed from the TbEntity's cached attributes on every read.
        /// </summary>
        public AreaProgressStatus ProgressStatus => GetProgressStatus();
        public List<WashroomArea> AreaList { get; private set; }
        public TbEntity TbEntity { get; }

        private ThingsboardRepository ThingsboardRepository
        {
            get
            {
                if (_thingsboardRepository == null) _thingsboardRepository = new ThingsboardRepository();
                return _thingsboardRepository;
            }
        }
        private FfAreaRepository FfAreaRepository
        {
            get
            {
                if (_fFAreaRepository == null) _fFAreaRepository = new FfAreaRepository();
                return _fFAreaRepository;
            }
        }

        /// <summary>
        /// Maps each supported metric code to the one threshold index accepted for it. Only FC05 at
        /// index 2 passes the filters in SetMetricThresholdList and ResetMetricCurrentValue.
        /// </summary>
        private readonly Dictionary<string, int> _supportedMetricThresholdDictionary = new Dictionary<string, int>()
        {
            { "FC05", 2}
        };

        /// <summary>
        /// The order matters: the thresholds must exist before SetChildAreaList, because each child
        /// is kept only if its own list is non-empty. Building children calls this constructor
        /// recursively, so each child makes its own Thingsboard and repository calls.
        /// </summary>
        WashroomArea(Ffareas ffAreaEntity) : base(ffAreaEntity)
        {
            TbEntity = GetTbEntity();
            SetMetricThresholdList();
            SetChildAreaList();
        }

        public static WashroomArea Create(Ffareas ffAreaEntity)
        {
            return new WashroomArea(ffAreaEntity);
        }

        /// <summary>
        /// Returns null when no kept threshold has this code. The match is case-sensitive.
        /// </summary>
        public WashroomMetricThreshold GetMetricThresholdByMetricCode(string metricCode)
        {
            return MetricThresholdList.FirstOrDefault(threshold => threshold.Metric.MetricCode == metricCode);
        }

        /// <summary>
        /// Does nothing when there is no TbEntity. The cached attributes are not refreshed here, so
        /// ProgressStatus keeps returning the old value until TbEntity.RefreshAttributes runs.
        /// </summary>
        public void UpdateProgressStatus(AreaProgressStatus status)
        {
            if (TbEntity != null)
                ThingsboardRepository.CreateOrUpdateAttributes(TbEntity.EntityType, TbEntity.Id,
                    new AreaTbAttribute { ProgressStatus = (int)status });
        }

        /// <summary>
        /// Returns null rather than an empty list when there is no TbEntity. Related "Task" assets
        /// are found through a "Contains" relation in the FROM direction, and only active tasks are
        /// kept.
        /// </summary>
        public List<WashroomTask> GetTaskList()
        {
            if (TbEntity is null) return null;
            var taskList = ThingsboardRepository.GetRelatedAssetEntities(TbEntity.Id, new[] { "Task" }, "FROM", "Contains")
                .Select(child => WashroomTask.Create(child.entityId.id, child.entityId.entityType));
            return taskList.Where(task => task.IsActive)
                .ToList();
        }

        public void ResetMetricCurrentValue(string metricCode)
        {
            // Upper-casing lets "fc05" match. A null code throws before the support check.
            metricCode = metricCode.ToUpper();
            if (!_supportedMetricThresholdDictionary.ContainsKey(metricCode)) throw new Exception("Metric code not supported");
            switch (metricCode)
            {
                case "FC05":
                    var site           = GetSite();
                    // The Olson zone is tried first, then the Noda form. If both fail, UTC is used
                    // and the flag below marks that the site's Offset must be added.
                    var siteTimeZone   = site.Timezone.OlsonTimeZoneToTimeZoneInfo();
                    var isTimeZoneInfo = false;
                    if (siteTimeZone == null)
                    {
                        siteTimeZone = site.Timezone.NodaTimeZoneToTimeZoneInfo();
                    }
                    if (siteTimeZone == null)
                    {
                        siteTimeZone   = TimeZoneInfo.Utc;
                        isTimeZoneInfo = true;
                    }
                    var utcTimestamp = DateTime.UtcNow;
                    var dateTime = utcTimestamp.ConvertUtcToTimeZone(siteTimeZone);
                    if (isTimeZoneInfo)
                    {
                        var offset = site.Offset.EmptyStringIfNull().Trim().Replace("tmz", "");
                        var timeZoneOffset = offset.IsNullOrEmpty() ? 0 : Convert.ToDouble(offset);
                        dateTime = dateTime.AddHours(timeZoneOffset);
                    }
                    // QueryID carries the UTC time and TimeStamp the site-local time. DeviceCode
                    // embeds this area's Id, so area 42 gives "data-area-42-fc05".
                    var dataObj = new
                    {
                        SiteId = 0,
                        AreaId = 0,
                        DeviceCode = string.Format("data-area-{0}-fc05", Id),
                        QueryID = utcTimestamp.ToDefaultString(),
                        TimeStamp = dateTime.ToDefaultString(),
                        EventType = "FC05_RESET",
                        Type = "Live_Occupancy",
                        LoginPersonID = 1
                    };
                    // The event is published to the "ffc-liveoccupancydata" topic as JSON. This
                    // method does not change any value itself.
                    TORTELIOUtility.SendByPulsarClient("ffc-liveoccupancydata", JsonConvert.SerializeObject(dataObj));
                    break;
            }
        }

        private AreaProgressStatus GetProgressStatus()
        {
            if (TbEntity != null)
            {
                // The stored integer attribute is turned into the enum through its text form.
                // Without a TbEntity the status is NotStarted.
                return Enum.Parse<AreaProgressStatus>(TbEntity.GetAttributeValue<int>("ProgressStatus").ToString());
            }
            return AreaProgressStatus.NotStarted;
        }

        private void SetMetricThresholdList()
        {
            // A threshold is kept only if its metric code is in the supported dictionary and its
            // ThresholdIndex equals the index listed there. For example, FC05 with index 2 is
            // kept, while FC05 with index 1 is dropped.
            MetricThresholdList = GetMetricThresholdList()
                .Where(metricThreshold => _supportedMetricThresholdDictionary.ContainsKey(metricThreshold.Metric.MetricCode) && metricThreshold.Metric.ThresholdIndex == _supportedMetricThresholdDictionary[metricThreshold.Metric.MetricCode])
                .Select(threshold => WashroomMetricThreshold.Create(this, threshold))
                .ToList();
        }

        private void SetChildAreaList()
        {
            // Children are found by using this area's Id as their group id. Each child is fully
            // built, including its own children, before the count filter drops it.
            AreaList = FfAreaRepository.GetAreasByAreaGroupId(Id)
                .Select(area => Create(area))
                .Where(area => area.MetricThresholdList.Count() > 0)
                .ToList();
        }

        /// <summary>
        /// Only ProgressStatus is serialized, so the update touches just that one attribute.
        /// </summary>
        private class AreaTbAttribute
        {
            public int ProgressStatus { get; set; }
        }
    }
}

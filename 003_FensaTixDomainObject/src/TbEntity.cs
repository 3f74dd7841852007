/*
 * Represents a Thingsboard entity by id and type. Attributes are fetched once when the object is
 * built and cached until RefreshAttributes is called. Each timeseries read, by contrast, makes a
 * fresh repository call and parses the result. Typed values are pulled out through the shared
 * utility helpers.
 */
using System;
using System.Collections.Generic;
using FensaTix.Utility;
using Newtonsoft.Json.Linq;
using FensaTix.Repository;

namespace FensaTix.DomainObject
{
    public class TbEntity
    {
        public string Id { get; }
        public string EntityType { get; }

        private IEnumerable<TbAttribute> _attributes;
        private ThingsboardRepository _thingsboardRepository;

        private ThingsboardRepository ThingsboardRepository
        {
            get
            {
                if (_thingsboardRepository is null) _thingsboardRepository = new ThingsboardRepository();
                return _thingsboardRepository;
            }
        }

        private TbEntity(string tbId, string tbEntityType)
        {
            Id = tbId;
            EntityType = tbEntityType;
            // The constructor fetches attributes straight away, so creating a TbEntity already
            // costs one repository call.
            RefreshAttributes();
        }

        public static TbEntity Create(string tbId, string tbEntityType)
        {
            return new TbEntity(tbId, tbEntityType);
        }

        private IEnumerable<TbAttribute> GetAttributes()
        {
            return _attributes;
        }

        /// <summary>
        /// Reads from the cached attribute list, so values written elsewhere since construction or
        /// the last refresh are not visible here.
        /// </summary>
        public T GetAttributeValue<T>(string attributeName)
        {
            return GetAttributes().GetValue<T>(attributeName);
        }

        private JObject GetTimeseries()
        {
            // An empty or null Id gives a null JObject without any repository call. That null is
            // then passed on to the utility helpers.
            var result = Id.IsNullOrEmpty() ? null : JObject.Parse(ThingsboardRepository.GetTimeseries(EntityType, Id));
            return result;
        }

        public T GetTimeseriesValue<T>(string key)
        {
            return ThingsboardUtility.GetTimeseriesValue<T>(GetTimeseries(), key);
        }

        /// <summary>
        /// Each call fetches the whole timeseries again, even if GetTimeseriesValue was just called
        /// for the same key.
        /// </summary>
        public DateTime GetTimeseriesTimestamp(string key)
        {
            return TORTELIOUtility.ConvertToDateTime(ThingsboardUtility.GetTimeseriesTimestamp(GetTimeseries(), key));
        }

        /// <summary>
        /// Call this after attributes have been changed, for example through the repository's
        /// attribute update, to see the new values.
        /// </summary>
        public void RefreshAttributes()
        {
            _attributes = ThingsboardRepository.GetAttributes(EntityType, Id);
        }
    }
}

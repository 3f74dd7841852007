/*
 * Wraps a Thingsboard entity identified by id and type, and reads its TaskId, MetricCode, IsActive
 * and IsCompleted attributes once, at construction, into read-only properties. Reset deletes the
 * asset with the entity's id through a ThingsboardRepository that is created lazily.
 */
using FensaTix.Repository;

namespace FensaTix.DomainObject
{
    public class WashroomTask
    {
        public TbEntity TbEntity { get; }
        private ThingsboardRepository _thingsboardRepository;

        private ThingsboardRepository ThingsboardRepository
        {
            get
            {
                if (_thingsboardRepository == null)
                {
                    _thingsboardRepository = new ThingsboardRepository();
                }
                return _thingsboardRepository;
            }
        }

        public long Id { get; }

        public string MetricCode { get; }

        public bool IsActive { get; }

        public bool IsCompleted { get; }

        private WashroomTask(string tbId, string tbEntityType)
        {
            // TbEntity must be assigned first because every attribute read below goes through it.
            // Later changes to those attributes are not reflected in these properties.
            TbEntity = TbEntity.Create(tbId, tbEntityType);

            Id = TbEntity.GetAttributeValue<long>("TaskId");
            MetricCode = TbEntity.GetAttributeValue<string>("MetricCode");
            IsActive = TbEntity.GetAttributeValue<bool>("IsActive");
            IsCompleted = TbEntity.GetAttributeValue<bool>("IsCompleted");
        }

        public static WashroomTask Create(string tbId, string tbEntityType)
        {
            return new WashroomTask(tbId, tbEntityType);
        }

        public void Reset()
        {
            // Deletes the asset but leaves the properties read at construction unchanged.
            ThingsboardRepository.DeleteAsset(TbEntity.Id);
        }
    }
}

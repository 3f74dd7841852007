/*
 * Builds Area domain objects from stored rows. CreateInstance fetches the row by id and hands it
 * to Area.Create.
 */
using FensaTix.Repository;

namespace FensaTix.DomainObject.Factory
{
    public static class AreaFactory
    {
        static FfAreaRepository _fFAreaRepository;
        /// <summary>
        /// The repository is created on the first access and then reused by every later call.
        /// </summary>
        static FfAreaRepository FfAreaRepository
        {
            get
            {
                if (_fFAreaRepository == null)
                    _fFAreaRepository = new FfAreaRepository();
                return _fFAreaRepository;
            }
        }

        public static Area CreateInstance(long areaId)
        {
            var entity = FfAreaRepository.GetOneById(areaId);
            return Area.Create(entity);
        }
    }
}

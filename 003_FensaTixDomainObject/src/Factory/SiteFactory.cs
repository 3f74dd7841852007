/*
 * Builds Site domain objects from stored branch rows. CreateInstance fetches the row by id and
 * hands it to Site.Create.
 */
using FensaTix.Database.CentralServerControl;
using FensaTix.Repository;

namespace FensaTix.DomainObject.Factory
{
    public static class SiteFactory
    {
        static FfBranchRepository _ffBranchRepository;
        /// <summary>
        /// The repository is created on the first access and then shared by all later calls.
        /// </summary>
        static FfBranchRepository FfBranchRepository
        {
            get
            {
                if (_ffBranchRepository == null)
                    _ffBranchRepository = new FfBranchRepository();
                return _ffBranchRepository;
            }
        }

        public static Site CreateInstance(long siteId)
        {
            return Site.Create(FfBranchRepository.GetOneById(siteId));
        }
    }
}

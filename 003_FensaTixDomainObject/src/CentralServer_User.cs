/*
 * Builds a user view for one server from three central-server rows, all matched by serverGuid: the
 * user's group link, the group's configuration and the user record. Create looks up the link
 * first, because the group row is found by the link's ConfigurationUserGroupId. It then loads the
 * user row and hands all three rows to the private constructor. The nested UserGroup carries the
 * group's hierarchy value and reports whether it is the admin level.
 */
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using AllServerConfigurationUserGroups = FensaTix.Database.RetailCamControlPanel.AllServerConfigurationUserGroups;
using AllServerUserGroupLinks = FensaTix.Database.RetailCamControlPanel.AllServerUserGroupLinks;
using AllServerUsers = FensaTix.Database.RetailCamControlPanel.AllServerUsers;
using static FensaTix.Enums.Enums;
using CSC_AllServerUserGroupLinkRepository = FensaTix.Repository.CentralServerControl.CSC_AllServerUserGroupLinkRepository;
using CSC_AllServerConfigurationUserGroupRepository = FensaTix.Repository.CentralServerControl.CSC_AllServerConfigurationUserGroupRepository;
using CSC_AllServerUsersRepository = FensaTix.Repository.CentralServerControl.CSC_AllServerUsersRepository;


namespace FensaTix.DomainObject
{
    public class CentralServer_User
    {
        private readonly AllServerUserGroupLinks _allServerUserGroupLinks;
        private readonly AllServerConfigurationUserGroups _allServerConfigurationUserGroups;
        private readonly AllServerUsers _allServerUsers;

        private static CSC_AllServerUserGroupLinkRepository _csc_AllServerUserGroupLinkRepository;
        private static CSC_AllServerConfigurationUserGroupRepository _csc_AllServerConfigurationUserGroupRepository;
        private static CSC_AllServerUsersRepository _csc_AllServerUsersRepository;

        public long Id { get; private set; }
        public string Username { get; private set; }
        public string Email { get; private set; }
        public UserGroup Usergroup { get; private set; }

        /// <summary>
        /// Static, so a single set of repositories, each built on first access, is shared by every
        /// CentralServer_User.
        /// </summary>
        private static CSC_AllServerUserGroupLinkRepository CSC_AllServerUserGroupLinkRepository => _csc_AllServerUserGroupLinkRepository ??= new CSC_AllServerUserGroupLinkRepository();
        private static CSC_AllServerConfigurationUserGroupRepository CSC_AllServerConfigurationUserGroupRepository => _csc_AllServerConfigurationUserGroupRepository ??= new CSC_AllServerConfigurationUserGroupRepository();
        private static CSC_AllServerUsersRepository CSC_AllServerUsersRepository => _csc_AllServerUsersRepository ??= new CSC_AllServerUsersRepository();


        /// <summary>
        /// All three entities must be non-null, because the constructor reads UserId, UserName,
        /// Email and Hierarchy from them without checks.
        /// </summary>
        private CentralServer_User(AllServerUserGroupLinks allUserGroupLinksEntity, AllServerConfigurationUserGroups allConfigurationUserGroupsEntity, AllServerUsers allServerUsersEntity)
        {
            _allServerUserGroupLinks = allUserGroupLinksEntity;
            _allServerConfigurationUserGroups = allConfigurationUserGroupsEntity;
            _allServerUsers = allServerUsersEntity;

            // Id comes from the link row rather than the user row; Create matches both on the same
            // userId.
            Id = allUserGroupLinksEntity.UserId;
            Username = allServerUsersEntity.UserName;
            Email = allServerUsersEntity.Email;
            Usergroup = new UserGroup(allConfigurationUserGroupsEntity.Hierarchy);
        }

        /// <summary>
        /// Leaves every property at its default. Create is an instance method, so it is called on
        /// such an object and returns a new, separate user.
        /// </summary>
        public CentralServer_User()
        {

        }


        internal CentralServer_User Create(long userId, string serverGuid)
        {
            // FirstOrDefault takes the first link for this user and server. The next lookup reads
            // this link's ConfigurationUserGroupId, so a link must exist.
            AllServerUserGroupLinks AllUserGroupLinksEntity = CSC_AllServerUserGroupLinkRepository.GetWhere(s => s.UserId == userId && s.ServerGuid == serverGuid).FirstOrDefault();

            AllServerConfigurationUserGroups allConfigurationUserGroupsEntity = CSC_AllServerConfigurationUserGroupRepository.GetWhere(s => s.ServerGuid == serverGuid && s.ConfigurationUserGroupId == AllUserGroupLinksEntity.ConfigurationUserGroupId).FirstOrDefault();
            // The user row is matched on the same userId and serverGuid as the link.
            AllServerUsers allServerUsersEntity = CSC_AllServerUsersRepository.GetWhere(s => s.ServerGuid == serverGuid && s.UserId == userId).FirstOrDefault();

            return new CentralServer_User(AllUserGroupLinksEntity, allConfigurationUserGroupsEntity, allServerUsersEntity);
        }

        public class UserGroup
        {
            public int Hierarchy { get; private set; }
            /// <summary>
            /// True only when Hierarchy equals the integer value of UserGroupHierarchy.Admin; every
            /// other value, higher or lower, is not admin.
            /// </summary>
            public bool IsAdmin => Hierarchy == (int)UserGroupHierarchy.Admin;

            public UserGroup(int hierarchy)
            {
                Hierarchy = hierarchy;
            }
        }
    }
}

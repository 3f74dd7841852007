/*
 * Wraps one site's branch record and its verification-details record behind the ISite interface;
 * both records are found by branch id and server GUID. Create looks up the branch, loads the
 * matching verification row or inserts an empty one, and builds the object from the two rows. Each
 * Update method writes the new value to the exposed property and to the held entity, then upserts
 * the entity at once, so the property and the stored row stay in step. GetSiteUserList is a static
 * lookup that merges users reached through the branch's site groups with users given direct access
 * to the branch. The repositories and the user instance are lazily created statics shared by all
 * objects of the class.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Database.Workspace;
using FensaTix.Repository.CentralServerControl;
using FensaTix.Repository.Workspace;
using FensaTix.Utility;
using LoggingManagers.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using SiteVerificationDetails = FensaTix.Database.Workspace.SiteVerificationDetails;

namespace FensaTix.DomainObject
{
    public class CentralServer_VerificationSite : ISite
    {
        /// <summary>
        /// Verification row that every Update method changes and Save upserts; being readonly, the
        /// same entity instance is written back on each save.
        /// </summary>
        private readonly SiteVerificationDetails _siteVerificationDetailEntity;
        /// <summary>
        /// Branch row that supplies Id, Name and CompanyId; it is read only in the constructor.
        /// </summary>
        private readonly AllServerBranches _allServerBranches;
        #region REPOSITORIES
        /// <summary>
        /// Created on first use of the property below and then shared by every instance; the
        /// repositories that follow use the same lazy pattern.
        /// </summary>
        private static Workspace_SiteVerificationDetailsRepository _workspace_SiteVerificationDetailsRepository;
        private static Workspace_SiteVerificationDetailsRepository Workspace_SiteVerificationDetailsRepository
        {
            get
            {
                if (_workspace_SiteVerificationDetailsRepository == null)
                    _workspace_SiteVerificationDetailsRepository = new Workspace_SiteVerificationDetailsRepository();
                return _workspace_SiteVerificationDetailsRepository;
            }
        }
        private static CSC_AllServerBranchesRepository _AllServerBranchesRepository;
        private static CSC_AllServerBranchesRepository AllServerBranchesRepository
        {
            get
            {
                if (_AllServerBranchesRepository == null)
                    _AllServerBranchesRepository = new CSC_AllServerBranchesRepository();
                return _AllServerBranchesRepository;
            }
        }

        private static CSC_AllServerSiteGroupsRepository _csc_allServerSiteGroupsRepository;
        private static CSC_AllServerSiteGroupsRepository CSC_AllServerSiteGroupsRepository
        {
            get
            {
                if (_csc_allServerSiteGroupsRepository == null)
                    _csc_allServerSiteGroupsRepository = new CSC_AllServerSiteGroupsRepository();
                return _csc_allServerSiteGroupsRepository;
            }
        }

        private static CSC_AllServerUserGroupLinkRepository _csc_allServerUserGroupLinkRepository;
        private static CSC_AllServerUserGroupLinkRepository CSC_AllServerUserGroupLinkRepository
        {
            get
            {
                if (_csc_allServerUserGroupLinkRepository == null)
                    _csc_allServerUserGroupLinkRepository = new CSC_AllServerUserGroupLinkRepository();
                return _csc_allServerUserGroupLinkRepository;
            }
        }

        private static CSC_AllServerUserSiteGroupLinkRepository _csc_allServerUserSiteGroupLinkRepository;
        private static CSC_AllServerUserSiteGroupLinkRepository CSC_AllServerUserSiteGroupLinkRepository
        {
            get
            {
                if (_csc_allServerUserSiteGroupLinkRepository == null)
                    _csc_allServerUserSiteGroupLinkRepository = new CSC_AllServerUserSiteGroupLinkRepository();
                return _csc_allServerUserSiteGroupLinkRepository;
            }
        }

        private static CSC_AllServerFFUserAccessesRepository _csc_allServerFFUserAccessesRepository;
        private static CSC_AllServerFFUserAccessesRepository CSC_AllServerFFUserAccessesRepository
        {
            get
            {
                if (_csc_allServerFFUserAccessesRepository == null)
                    _csc_allServerFFUserAccessesRepository = new CSC_AllServerFFUserAccessesRepository();
                return _csc_allServerFFUserAccessesRepository;
            }
        }

        #endregion

        #region ISite Member
        /// <summary>
        /// Id, Name and CompanyId are fixed at construction from the branch row; the properties
        /// after them start from the verification row and change through the Update methods.
        /// </summary>
        public long Id { get; }

        public string Name { get; }

        public long CompanyId { get; }

        public DateTime LastTunedDateTime { get; private set; }

        public DateTime LastCertifiedDateTime { get; private set; }

        public bool ReadinessForSiteQc { get; private set; }

        public bool SiteQcdone { get; private set; }

        public long CertifiedBy { get; private set; }

        /// <summary>
        /// These two have public setters, but assigning them directly changes only the property:
        /// the entity is not updated and nothing is saved. UpdateSiteInOutAccuracy and
        /// UpdateSiteInOutDiscrepancy do both.
        /// </summary>
        public double? InOutAccuracy { get; set; }
        public double? InOutDiscrepancy { get; set; }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Private, so Create is the only way to obtain an instance; each value is copied from the
        /// two rows as they were loaded.
        /// </summary>
        CentralServer_VerificationSite(AllServerBranches allBranchesEntity, SiteVerificationDetails siteVerificationDetailEntity)
        {
            _allServerBranches = allBranchesEntity;
            _siteVerificationDetailEntity = siteVerificationDetailEntity;
            Id = _allServerBranches.Id;
            Name = _allServerBranches.BranchName;
            CompanyId = _allServerBranches.CompanyId;
            LastTunedDateTime = _siteVerificationDetailEntity.SiteLastTunedDateTime;
            LastCertifiedDateTime = _siteVerificationDetailEntity.SiteLastCertifiedDateTime;
            ReadinessForSiteQc = _siteVerificationDetailEntity.ReadinessForSiteQc;
            SiteQcdone = _siteVerificationDetailEntity.SiteQcdone;
            CertifiedBy = _siteVerificationDetailEntity.CertifiedBy;
            InOutAccuracy = _siteVerificationDetailEntity.InOutAccuracy;
            InOutDiscrepancy = _siteVerificationDetailEntity.InOutDiscrepancy;
        }

        #endregion
        /// <summary>
        /// Lazily created on first access and kept in the static field below.
        /// </summary>
        static CentralServer_User CentralServer_User
        {
            get
            {
                if (_centralServer_User == null)
                {
                    _centralServer_User = new CentralServer_User();
                }
                return _centralServer_User;
            }
        }
        private static CentralServer_User _centralServer_User;
        public static CentralServer_VerificationSite Create(long siteId, string ServerGuid)
        {
            // If no branch matches both the id and the GUID, IxviTo.NotFoundException("Site") is
            // thrown before any verification row is read or created.
            var allServerBranch = AllServerBranchesRepository.GetWhere(w => w.BranchId == siteId && w.ServerGuid == ServerGuid).FirstOrDefault();
            if (allServerBranch == null)
                throw new IxviTo.NotFoundException("Site");
            var siteVerificationDetailEntity = Workspace_SiteVerificationDetailsRepository.GetWhere(s => s.BranchId == siteId & s.ServerGuid == ServerGuid).FirstOrDefault();
            // When no verification row exists yet, one is inserted with only BranchId and
            // ServerGuid set, so a second Create for the same site finds it; the other fields keep
            // the entity's defaults.
            if (siteVerificationDetailEntity == null)
            {
                siteVerificationDetailEntity = Workspace_SiteVerificationDetailsRepository.CreateAndReturnEntity(new SiteVerificationDetails
                {
                    BranchId = siteId,
                    ServerGuid = ServerGuid
                });
            }

            return new CentralServer_VerificationSite(allServerBranch, siteVerificationDetailEntity);
        }

        public static List<CentralServer_User> GetSiteUserList(long siteId, string serverGuid)
        {
            // Site groups of this branch on this server; their ids select the user links below.
            var siteGroupList = CSC_AllServerSiteGroupsRepository.GetWhere(w => w.ServerGuid == serverGuid && w.BranchId == siteId).ToList();
            var siteGroupIdList = siteGroupList.Select(s => s.SiteGroupId).ToList();
            // Both queries project to ServerGuid and UserId pairs, serialize them and read them
            // back with JsonConvert as string dictionaries, so the two lists share one shape; the
            // "UserId" key read below is the anonymous property name used here.
            var siteGroupUsers = VariableExtension.Serialize(CSC_AllServerUserSiteGroupLinkRepository.GetWhere(w => siteGroupIdList.Contains(w.SiteGroupId) && w.ServerGuid == serverGuid).Select(w => new { ServerGuid = w.ServerGuid, UserId = w.UserId }).ToList());
            var siteGroupUsersList = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(siteGroupUsers);

            var userAccess = VariableExtension.Serialize(CSC_AllServerFFUserAccessesRepository.GetWhere(w => w.BranchId == siteId && w.ServerGuid == serverGuid).Select(w => new { ServerGuid = w.ServerGuid, UserId = w.UserId }).ToList());
            var userAccessList = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(userAccess);

            // Group-linked users come first, then users with direct access; order only affects the
            // order of the result, since duplicates are removed next.
            var userList = new List<Dictionary<string, string>>();
            userList.AddRange(siteGroupUsersList);
            userList.AddRange(userAccessList);
            // Distinct keeps the first occurrence: group users 7 and 9 plus direct-access users 9
            // and 12 give ids 7, 9, 12. A UserId that is not numeric makes Convert.ToInt64 throw,
            // ending the whole call.
            var filteredUserIds = userList.Select(w => Convert.ToInt64(w["UserId"])).Distinct().ToList();

            var siteUsers = new List<CentralServer_User>();
            foreach (var userId in filteredUserIds)
            {
                // Any exception from CentralServer_User.Create drops that user without a trace, so
                // the returned list can be shorter than the id list and may be empty.
                try
                {
                    siteUsers.Add(CentralServer_User.Create(userId, serverGuid));
                }
                catch (System.Exception)
                {

                }
            }

            return siteUsers;
        }

        public void UpdateLastTunedDateTime(DateTime datetime)
        { 
            // The chained assignment stores the value in the entity and mirrors it to the
            // property; Save follows at once, so each call costs one database write.
            LastTunedDateTime = _siteVerificationDetailEntity.SiteLastTunedDateTime = datetime;
            Save();
        }

        public void UpdateLastCertifiedDateTime(DateTime datetime)
        { 
            LastCertifiedDateTime = _siteVerificationDetailEntity.SiteLastCertifiedDateTime = datetime;
            Save();
        }

        public void UpdateReadinessForSiteQc(bool flag)
        { 
            ReadinessForSiteQc = _siteVerificationDetailEntity.ReadinessForSiteQc = flag;
            Save();
        }

        public void UpdateSiteQCDone(bool flag)
        { 
            SiteQcdone = _siteVerificationDetailEntity.SiteQcdone = flag;
            Save();
        }

        /// <summary>
        /// Upserts the whole entity, so every field it holds is written, not only the one just
        /// changed.
        /// </summary>
        private void Save()
        {
            Workspace_SiteVerificationDetailsRepository.Upsert(_siteVerificationDetailEntity);
        }

        public void UpdateCertifiedBy(long UserId)
        {
            // Stores the certifying user's id; the value is not checked against any user table
            // here.
            CertifiedBy = _siteVerificationDetailEntity.CertifiedBy = UserId;
            Save();
        }

        public void LogActivity(LoggingManagers.Helper.Action action, string actionDetails, long? updatedByUserId = null)
        {
        }

        public void UpdateSiteInOutAccuracy(double? inOutAccuracy)
        {
            // Null is accepted and stored, which clears the stored accuracy.
            InOutAccuracy = _siteVerificationDetailEntity.InOutAccuracy = inOutAccuracy;
            Save();
        }

        public void UpdateSiteInOutDiscrepancy(double? inOutDiscrepancy)
        {
            // As with accuracy, null clears the stored discrepancy and is saved immediately.
            InOutDiscrepancy = _siteVerificationDetailEntity.InOutDiscrepancy = inOutDiscrepancy;
            Save();
        }
    }
}

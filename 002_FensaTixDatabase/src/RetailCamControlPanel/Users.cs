/*
 * Represents an account: login and display names, company code, role, email and language, password
 * hash and salt, a login attempt count, reset and verification flags, layout and newsletter
 * preferences, and soft deletion. It is also the hub for the user's companies, reports, templates,
 * branches, access records, folder subscriptions, notifications, bookmarks, group and site group
 * links, and reception roles.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Users
    {
        /// <summary>
        /// Starts all fourteen collections empty, so related items can be added to a new user
        /// straight away and enumerating them does not meet null unless a caller later sets one to
        /// null.
        /// </summary>
        public Users()
        {
            Companies = new HashSet<Companies>();
            CustomReports = new HashSet<CustomReports>();
            EslCustomFields = new HashSet<EslCustomFields>();
            Esltemplates = new HashSet<Esltemplates>();
            Ffbranches = new HashSet<Ffbranches>();
            FfpageAccesses = new HashSet<FfpageAccesses>();
            FfuserAccesses = new HashSet<FfuserAccesses>();
            FolderSubscribers = new HashSet<FolderSubscribers>();
            NotificationUserLinks = new HashSet<NotificationUserLinks>();
            UserBookmarkedReports = new HashSet<UserBookmarkedReports>();
            UserGroupLinks = new HashSet<UserGroupLinks>();
            UserGroupsEmails = new HashSet<UserGroupsEmails>();
            UserSiteGroupLinks = new HashSet<UserSiteGroupLinks>();
            VirtualReceptionRoles = new HashSet<VirtualReceptionRoles>();
        }

        public long Id { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The last login is stored as a number rather than a DateTime, and this class does not fix
        /// its unit.
        /// </summary>
        public long LastLoginTimestamp { get; set; }
        public string CompanyCode { get; set; }
        public string UserRole { get; set; }
        public string Email { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Deleted users remain as rows: IsDeleted marks them and DeleteDate may record when, so
        /// queries must filter on IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime? DeleteDate { get; set; }
        /// <summary>
        /// The hash and its salt are stored as a pair and must be updated together whenever the
        /// password changes.
        /// </summary>
        public string PasswordHashed { get; set; }
        public string Salt { get; set; }
        public string DefaultPage { get; set; }
        public int UserAccessType { get; set; }
        public int LoginTryCount { get; set; }
        public bool NeedResetPassword { get; set; }
        public bool PendingVerification { get; set; }
        public bool IsSubscribeNewsLetters { get; set; }
        public int PatchToKcstate { get; set; }
        public bool ViewV9layout { get; set; }

        public virtual ICollection<Companies> Companies { get; set; }
        public virtual ICollection<CustomReports> CustomReports { get; set; }
        public virtual ICollection<EslCustomFields> EslCustomFields { get; set; }
        public virtual ICollection<Esltemplates> Esltemplates { get; set; }
        public virtual ICollection<Ffbranches> Ffbranches { get; set; }
        public virtual ICollection<FfpageAccesses> FfpageAccesses { get; set; }
        public virtual ICollection<FfuserAccesses> FfuserAccesses { get; set; }
        public virtual ICollection<FolderSubscribers> FolderSubscribers { get; set; }
        public virtual ICollection<NotificationUserLinks> NotificationUserLinks { get; set; }
        public virtual ICollection<UserBookmarkedReports> UserBookmarkedReports { get; set; }
        public virtual ICollection<UserGroupLinks> UserGroupLinks { get; set; }
        public virtual ICollection<UserGroupsEmails> UserGroupsEmails { get; set; }
        public virtual ICollection<UserSiteGroupLinks> UserSiteGroupLinks { get; set; }
        public virtual ICollection<VirtualReceptionRoles> VirtualReceptionRoles { get; set; }
    }
}

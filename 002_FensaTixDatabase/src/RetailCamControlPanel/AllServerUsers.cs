/*
 * Holds one user account as known to a server: identity, company, role, access type, newsletter
 * choice, soft-delete state, and a password hash with its salt.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AllServerUsers
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public string UserName { get; set; }
        public long UserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string UserRole { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Nullable, unlike most fields here, so a user row can carry no deletion date.
        /// </summary>
        public DateTime? DeleteDate { get; set; }
        public string PasswordHashed { get; set; }
        public string Salt { get; set; }
        /// <summary>
        /// 4-digit code for the server. This serve as identifier for the hash password
        /// </summary>
        public string ServerShortId { get; set; }
        public int UserAccessType { get; set; }
        public bool IsSubscribeNewsLetters { get; set; }
    }
}

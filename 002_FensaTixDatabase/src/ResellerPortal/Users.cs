/*
 * One user account: name, hashed password and salt, email, role, display and company names,
 * company code, external partner and reference ids, parent flag, login and deletion state, and two
 * optional preference flags.
 */
using System;

namespace FensaTix.Database.ResellerPortal
{
    public class Users
    {
        public long Id { get; set; }
        public string UserName { get; set; }
        public string HashedPassword { get; set; }
        public string Salt { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Nullable, so a user may have no role value at all.
        /// </summary>
        public int? UserRole { get; set; }
        public string DisplayName { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public long OdooPartnerId { get; set; }
        public string SageReferenceId { get; set; }
        public bool IsParent { get; set; }
        public DateTime? LastLoginDateTime { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        /// <summary>
        /// Both preference flags are nullable, so each can be true, false or unset.
        /// </summary>
        public bool? IsSubscribeNewsletters { get; set; }
        public bool? AutoCcinSupportTicket { get; set; }
    }
}

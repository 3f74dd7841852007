/*
 * Keeps one contact entry in a mailing list, linked by MailingListId, with company, name, email,
 * position, country, language and creator strings.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class MailingListWorkspace
    {
        public long Id { get; set; }
        public string CompanyName { get; set; }
        public string CustomerName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// A required int code, so an unset value reads as 0.
        /// </summary>
        public int Source { get; set; }
        public long MailingListId { get; set; }
        public DateTime? CreationDate { get; set; }
        public string Position { get; set; }
        public string Creator { get; set; }
        public string Country { get; set; }
        public string Language { get; set; }
    }
}

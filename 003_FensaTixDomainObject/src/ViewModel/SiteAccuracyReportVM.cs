/*
 * Delivery details for a site accuracy report message. It lists chat room recipients by numeric id
 * and site users by email with an admin flag. It also holds a subject, a message, and attachments,
 * each with a file path, file name and preview link.
 */
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class RocketChatRecipient
    {
        /// <summary>
        /// RoomId is a long here, while RocketChatMessageVM.RoomId is a string, so moving between
        /// them needs conversion.
        /// </summary>
        public long RoomId { get; set; }
    }

    public class SiteUser
    {
        public string Email { get; set; }
        public bool IsAdmin { get; set; }
    }

    public class SiteAccuracyReportMessageDetail
    {
        public List<RocketChatRecipient> RocketChatRecipients { get; set; }
        public string EmailSubject { get; set; }
        public string Message { get; set; }
        public List<SiteUser> SiteUserList { get; set; }
        public List<Attachment> Attachments { get; set; }
    }

    public class Attachment
    {
        public string PreviewLink { get; set; }
        public string AttachmentFilePath { get; set; }
        public string FileName { get; set; }
    }
}

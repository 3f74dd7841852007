/*
 * Pairs a string user id with a string allowed file id.
 */
namespace FensaTix.Database.ResellerPortal
{
    public class UserDocumentAccesses
    {
        public long Id { get; set; }
        public string UserId { get; set; }
        public string AllowedAccessedFileId { get; set; }
    }
}

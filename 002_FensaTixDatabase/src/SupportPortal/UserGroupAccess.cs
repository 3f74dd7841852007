/*
 * Holds create, read, update and delete flags for one access entry, each false until set.
 */
namespace FensaTix.Database.SupportPortal
{
    public class UserGroupAccess
    {
        public long Id { get; set; }
        /// <summary>
        /// An int, while UserAccessTypeId and UserAccessType.Id are long.
        /// </summary>
        public int UserAccessId { get; set; }
        public bool HasCreateAccess { get; set; }
        public bool HasReadAccess { get; set; }
        public bool HasUpdateAccess { get; set; }
        public bool HasDeleteAccess { get; set; }
        public long UserAccessTypeId { get; set; }
    }
}

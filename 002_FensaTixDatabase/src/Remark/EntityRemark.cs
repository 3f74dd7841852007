/*
 * One remark record: the targeted entity's type and id, the remark text, its time, the user's id
 * and type, the remark type and a server guid.
 */
using System;

namespace FensaTix.Database.Remark
{
    public class EntityRemark
    {
        public string Id { get; set; }
        public string EntityType { get; set; }
        public string EntityTypeId { get; set; }
        public string Remark { get; set; }
        public DateTime RemarkDateTime { get; set; }
        public long UserId { get; set; }
        public string UserType { get; set; }
        public string RemarkType { get; set; }
        public string ServerGuid { get; set; }
    }
}

/*
 * Row shape for entity_remark in remarkContext. Id defaults to uuid() in the database, Remark is a
 * varchar(2500), and RemarkDateTime and UserId are non-nullable.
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
        public string RemarkType { get; set; }
        public DateTime RemarkDateTime { get; set; }
        public long UserId { get; set; }
        public string UserType { get; set; }
        public string ServerGuid { get; set; }
    }
}

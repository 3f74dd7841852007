/*
 * An attribute string with created, edited and deleted times and user ids, optionally tied to a
 * company and a setting type. The delete fields are non-nullable, so when unset they read
 * DateTime.MinValue and zero. TypeId and CompanyId can be null.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfdataSettings
    {
        public long Id { get; set; }
        public string Attribute { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public long CreatedUserId { get; set; }
        public DateTime EditedDateTime { get; set; }
        public long EditedUserId { get; set; }
        public DateTime DeletedDateTime { get; set; }
        public long DeletedUserId { get; set; }
        public long? TypeId { get; set; }
        public long? CompanyId { get; set; }

        public virtual Companies Company { get; set; }
        public virtual DataSettingTypes Type { get; set; }
    }
}

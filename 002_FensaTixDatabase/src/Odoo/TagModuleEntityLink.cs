/*
 * Links a TagModuleId to an entity given by EntityType and EntityId. All three are nullable, so a
 * row may hold only part of a link.
 */
using System;


namespace FensaTix.Database.Odoo
{
    public class TagModuleEntityLink
    {
        public long Id { get; set; }
        public long? EntityType { get; set; }
        public long? EntityId { get; set; }
        public long? TagModuleId { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? WriteDate { get; set; }
        public long? CreateUid { get; set; }
        public long? WriteUid { get; set; }
    }
}

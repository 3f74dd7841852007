/*
 * Carries one remark attached to an entity, which is named by a type string and an id string. It
 * also records the optional author, a user type and a RemarkType.
 */
using FensaTix.FFCEnum;
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class EntityRemarkVM
    {
        public Guid Id { get; set; }
        public string EntityType { get; set; }
        public string EntityTypeId { get; set; }
        public string Remark { get; set; }
        public long? UserId { get; set; }
        public string UserType { get; set; }
        public RemarkType RemarkType { get; set; }
        public string ServerGuid { get; set; }
        /// <summary>
        /// Defaults to the local server time at construction, not UTC, unless a caller or
        /// deserializer overwrites it.
        /// </summary>
        public DateTime RemarkDateTime { get; set; } = DateTime.Now;
    }
}

/*
 * Maps a contact group to camelCase JSON through Newtonsoft attributes, so each serialized name
 * differs from its C# property name only in case. EntityType is numeric, while EntityTypeId is a
 * string.
 */
using System;
using Newtonsoft.Json;

namespace FensaTix.DomainObject.ViewModel
{
    public class ContactGroup
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("isDeleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("entityType")]
        public Int64 EntityType { get; set; }

        [JsonProperty("entityTypeId")]
        public String EntityTypeId { get; set; }
    }
}

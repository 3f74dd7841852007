/*
 * Holds one named access type with creation and optional update times and an IsDeleted flag kept
 * on the row.
 */
using System;

namespace FensaTix.Database.SupportPortal
{
    public class UserAccessType
    {
        public long Id { get; set; }
        public string AccessName { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public bool IsDeleted { get; set; }
    }
}

/*
 * Pairs a long Id with a status Name and an optional creation time.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class VerificationStatus
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime? UtcCreatedDateTime { get; set; }
    }
}

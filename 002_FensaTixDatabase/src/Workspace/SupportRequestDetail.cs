/*
 * Pairs a Guid Id with an optional int request type code.
 */
using System;

#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class SupportRequestDetail
    {
        public Guid Id { get; set; }
        public int? RequestType { get; set; }
    }
}

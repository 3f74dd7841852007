/*
 * Holds the reserved and used megabytes for one table of the database named by DatabaseGuid, which
 * is stored as text.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public class AllServerDbtableUsage
    {
        public Guid RowId { get; set; }
        public string DatabaseGuid { get; set; }
        public string TableName { get; set; }
        public double ReservedMb { get; set; }
        public double UsedMb { get; set; }
    }
}

/*
 * Holds one table entry that names a database, a table, a condition and a unique column, all as
 * plain strings.
 */
namespace FensaTix.Database.CentralServerControl
{
    public partial class ToSyncTable
    {
        public long Id { get; set; }
        public string DatabaseName { get; set; }
        public string TableName { get; set; }
        public string Condition { get; set; }
        public string UniqueColumn { get; set; }
    }
}
